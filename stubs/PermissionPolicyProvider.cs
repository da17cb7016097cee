// Stand-in for ABP's permission checking (Volo.Abp.Authorization is not served): any policy name
// that ASP.NET Core does not know is a permission, which a signed-in caller must hold as a
// "permission" claim.
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Options;

namespace Volo.Abp.Authorization;

public class PermissionPolicyProvider : DefaultAuthorizationPolicyProvider
{
    public PermissionPolicyProvider(IOptions<AuthorizationOptions> options)
        : base(options)
    {
    }

    public override async Task<AuthorizationPolicy> GetPolicyAsync(string policyName)
    {
        return await base.GetPolicyAsync(policyName).ConfigureAwait(false)
            ?? new AuthorizationPolicyBuilder().RequireAuthenticatedUser().RequireClaim("permission", policyName).Build();
    }
}
