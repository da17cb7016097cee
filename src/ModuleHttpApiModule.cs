/*
 * Registers the HTTP API layer with ABP after the application contracts and ABP MVC modules, adds
 * this assembly's controllers to MVC, and lets the module's localization resource fall back to ABP
 * UI texts.
 */
using Localization.Resources.AbpUi;
using QuaviNia.XTime.Module.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Module;

[DependsOn(
    typeof(ModuleApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class ModuleHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Runs before services are built. Registers this assembly's controllers with MVC; the
            // IfNotExists check stops a duplicate part when another module adds it too.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(ModuleHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Adding AbpUiResource as a base lets keys missing from ModuleResource fall back to
            // the shared UI texts.
            options.Resources
                .Get<ModuleResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }
}
