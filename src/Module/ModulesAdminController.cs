/*
 * Read-only admin endpoints for feature modules, all guarded by the class-level
 * Module.Admin.Modules policy. Each action passes its argument unchanged to
 * IModulesAdminAppService and returns that service's DTOs.
 */
using QuaviNia.XTime.Module.Module.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp;

namespace QuaviNia.XTime.Module.Module;

[RemoteService(Name = "Module")]
[Area("module")]
[Authorize("Module.Admin.Modules")]
[Route("api/module/admin/modules")]
public partial class ModulesAdminController : ModuleController
{
    protected readonly IModulesAdminAppService _modulesAdminAppService;

    public ModulesAdminController(IModulesAdminAppService modulesAdminAppService)
    {
        _modulesAdminAppService = modulesAdminAppService;
    }

    /// <summary>
    /// 获取功能模块列表
    /// Serves the feature-modules-list route and returns the list of modules the caller can use.
    /// </summary>
    [HttpGet]
    [Route("feature-modules-list")]
    public async Task<List<ModulesCanUseDto>> GetFeatureModulesListAsync()
    {
        return await _modulesAdminAppService.GetFeatureModulesListAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// GetAsync, GetPageAsync and the feature list need only the class-level policy, so any holder
    /// can read.
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public virtual async Task<ModulesCanUseDto> GetAsync(Guid id)
    {
        return await _modulesAdminAppService.GetAsync(id).ConfigureAwait(false);
    }

    /// <summary>
    /// The literal code segment takes precedence over the {id} template, so a request to
    /// api/module/admin/modules/code reaches this action, and code is bound from the query string.
    /// </summary>
    [HttpGet]
    [Route("code")]
    public virtual async Task<ModulesCanUseDto> GetModulesByCodeAsync(string code)
    {
        return await _modulesAdminAppService.GetModulesByCodeAsync(code).ConfigureAwait(false);
    }
}
