/*
 * Admin HTTP endpoints for creating, updating, deleting and paging modules; each action hands its
 * bound input straight to the admin app service and returns what it gives back. The write actions
 * each name a policy, and any exception from the service, such as a missing id, passes on to the
 * MVC pipeline.
 */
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
using QuaviNia.XTime.Module.Module.Host.Dtos;
using QuaviNia.XTime.Module;

namespace QuaviNia.XTime.Module.Module;

public partial class ModulesAdminController : ModuleController
{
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
        // An unknown id raises EntityNotFoundException in the service, which the tests see as 404.
        return await _modulesAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    [HttpDelete]
    [Route("{id}")]
    [Authorize("Module.Admin.Modules.Delete")]
    public virtual async Task DeleteAsync(Guid id)
    {
        // Deleting an id that is not there removes nothing and still succeeds.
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
}
