/*
 * Host-side create, read, update, delete and paging endpoints for modules, each passing its input
 * straight to IModulesHostAppService. Every action needs the class-level Module.Host.Modules
 * policy. Create, update and delete also need their own policy, and ASP.NET Core requires every
 * applied policy to pass. Read, update and delete share the {id} route and are told apart by HTTP
 * verb.
 */
using QuaviNia.XTime.Module.Module.Host.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Module.Module;

[RemoteService(Name = "Module")]
[Area("module")]
[Authorize("Module.Host.Modules")]
[Route("api/module/host/modules")]
public class ModulesHostController : ModuleController
{
    protected readonly IModulesHostAppService _modulesHostAppService;
    
    public ModulesHostController(IModulesHostAppService modulesHostAppService)
    {
        _modulesHostAppService = modulesHostAppService;
    }

    [HttpGet]
    [Route("{id}")]
    public virtual async Task<ModulesDto> GetAsync(Guid id)
    {
        return await _modulesHostAppService.GetAsync(id).ConfigureAwait(false);
    }

    [Authorize("Module.Host.Modules.Create")]
    [HttpPost]
    public virtual async Task<ModulesCreateResponseDto> InsertAsync(ModulesCreateDto input)
    {
        return await _modulesHostAppService.InsertAsync(input).ConfigureAwait(false);
    }

    [Authorize("Module.Host.Modules.Update")]
    [HttpPut]
    [Route("{id}")]
    public virtual async Task<ModulesUpdateResponseDto> UpdateAsync(Guid id, ModulesUpdateDto input)
    {
        return await _modulesHostAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    [Authorize("Module.Host.Modules.Delete")]
    [HttpDelete]
    [Route("{id}")]
    public virtual async Task DeleteAsync(Guid id)
    {
        await _modulesHostAppService.DeleteAsync(id).ConfigureAwait(false);
    }

    /// <summary>
    /// The literal page segment takes precedence over {id}, so a GET to
    /// api/module/host/modules/page reaches this action instead of GetAsync. A GET carries no body,
    /// so the paging fields are bound from the query string.
    /// </summary>
    [Route("page")]
    [HttpGet]
    public virtual async Task<PagedResultDto<ModulesPageDto>> GetPageAsync(ModulesPageRequestDto input)
    {
        return await _modulesHostAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
