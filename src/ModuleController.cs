/*
 * Base controller that makes every module endpoint localize its text with ModuleResource.
 */
using QuaviNia.XTime.Module.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.Module;

/* Inherit your controllers from this class.
 */
public abstract class ModuleController : AbpControllerBase
{
    protected ModuleController()
    {
        // Localized strings in derived controllers resolve against ModuleResource instead of a
        // default resource.
        LocalizationResource = typeof(ModuleResource);
    }
}
