/*
 * Base controller that makes every module endpoint localize its text with ModuleResource.
 */
using QuaviNia.XTime.Module.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.Module;

public abstract class ModuleController : AbpControllerBase
{
    protected ModuleController()
    {
        LocalizationResource = typeof(ModuleResource);
    }
}
