// Stand-in for ABP's MVC module (Volo.Abp.AspNetCore.Mvc is not served). It adds MVC controllers,
// runs the modules' pre-configured IMvcBuilder actions, binds a complex POST or PUT parameter from
// the JSON body, answers 404 for EntityNotFoundException, and checks permissions by policy.
using System.Linq;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var mvcBuilder = context.Services.AddControllers(options =>
        {
            options.Conventions.Add(new JsonBodyConvention());
            options.Filters.Add(new EntityNotFoundFilter());
        });
        context.Services.ExecutePreConfiguredActions(mvcBuilder);
        context.Services.AddSingleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>();
    }

    private class JsonBodyConvention : IActionModelConvention
    {
        public void Apply(ActionModel action)
        {
            if (!action.Attributes.Any(a => a is HttpPostAttribute or HttpPutAttribute))
            {
                return;
            }

            foreach (var parameter in action.Parameters.Where(p => p.BindingInfo == null
                         && p.ParameterType.IsClass && p.ParameterType != typeof(string)))
            {
                parameter.BindingInfo = BindingInfo.GetBindingInfo(new[] { new FromBodyAttribute() });
            }
        }
    }

    private class EntityNotFoundFilter : IExceptionFilter
    {
        public void OnException(ExceptionContext context)
        {
            if (context.Exception is EntityNotFoundException)
            {
                context.Result = new NotFoundResult();
            }
        }
    }
}
