using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp;
using QuaviNia.XTime.Module.Localization;
using QuaviNia.XTime.Module.Module.Admin.Dtos;
using QuaviNia.XTime.Module;

namespace QuaviNia.XTime.Module.Module;

[RemoteService(Name = "Module")]
[Area("module")]
[Route("api/module/admin/modules")]
[Authorize("Module.Admin.Modules")]
public class ModulesAdminController : ModuleController
{
    protected readonly IModulesAdminAppService _modulesAdminAppService;

    public ModulesAdminController(IModulesAdminAppService modulesAdminAppService)
    {
        _modulesAdminAppService = modulesAdminAppService;
    }

    /// <summary>
    /// GetAsync, GetPageAsync and the feature list need only the class-level policy, so any holder
    /// can read.
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public virtual async Task<ModulesDto> GetAsync(Guid id)
    {
        return await _modulesAdminAppService.GetAsync(id).ConfigureAwait(false);
    }

    [HttpPost]
    [Authorize("Module.Admin.Modules.Create")]
    public virtual async Task<ModulesCreateResponseDto> InsertAsync(ModulesCreateDto input)
    {
        return await _modulesAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    [HttpPut]
    [Route("{id}")]
    [Authorize("Module.Admin.Modules.Update")]
    public virtual async Task<ModulesUpdateResponseDto> UpdateAsync(Guid id, ModulesUpdateDto input)
    {
        return await _modulesAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    [HttpDelete]
    [Route("{id}")]
    [Authorize("Module.Admin.Modules.Delete")]
    public virtual async Task DeleteAsync(Guid id)
    {
        await _modulesAdminAppService.DeleteAsync(id).ConfigureAwait(false);
    }

    /// <summary>
    /// The literal "page" segment is matched ahead of the "{id}" route, so it is never taken as an
    /// id.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<ModulesPageDto>> GetPageAsync(ModulesPageRequestDto input)
    {
        return await _modulesAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// 获取功能模块列表
    /// </summary>
    [HttpGet]
    [Route("feature-modules-list")]
    public async Task<List<ModulesCanUseDto>> GetChannelTypeListAsync()
    {
        return await _modulesAdminAppService.GetFeatureModulesListAsync().ConfigureAwait(false);
    }
}
