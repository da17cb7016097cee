/*
 * Admin contract: the host's insert, update, delete and paging calls plus reads returning
 * ModulesCanUseDto.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviNia.XTime.Module.Module.Admin.Dtos;
using QuaviNia.XTime.Module.Module.Host.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Module.Module;

public interface IModulesAdminAppService
{
    Task<List<ModulesCanUseDto>> GetFeatureModulesListAsync();

    /// <summary>
    /// Shares name and parameter with the host GetAsync but not its return type, so a class serving
    /// both must implement one explicitly.
    /// </summary>
    Task<ModulesCanUseDto> GetAsync(Guid id);

    Task<ModulesCanUseDto> GetModulesByCodeAsync(string code);

    Task<ModulesCreateResponseDto> InsertAsync(ModulesCreateDto input);

    Task<ModulesUpdateResponseDto> UpdateAsync(Guid id, ModulesUpdateDto input);

    Task DeleteAsync(Guid id);

    Task<PagedResultDto<ModulesPageDto>> GetPageAsync(ModulesPageRequestDto input);
}
