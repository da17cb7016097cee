/*
 * Admin reads layered on the host service, whose context, FindAsync and write and paging methods
 * it inherits, so one object serves both contracts; reads drop IsEnabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Module.Module.Admin.Dtos;

namespace QuaviNia.XTime.Module.Module;

/// <summary>
/// Admin reads of the modules that can be used; create, update, delete and paging are the host
/// service's own.
/// </summary>
public class ModulesAdminAppService : ModulesHostAppService, IModulesAdminAppService
{
    public ModulesAdminAppService(ModuleDbContext dbContext)
        : base(dbContext)
    {
    }

    public virtual async Task<List<ModulesCanUseDto>> GetFeatureModulesListAsync()
    {
        // Filter and order run in the database; only enabled modules come back, sorted by code.
        var modules = await _dbContext.Modules.Where(m => m.IsEnabled).OrderBy(m => m.Code).ToListAsync().ConfigureAwait(false);
        return modules.Select(ToCanUseDto).ToList();
    }

    /// <summary>
    /// Explicit, so callers through the admin contract get this shape while calls on the class
    /// still reach the host GetAsync.
    /// </summary>
    async Task<ModulesCanUseDto> IModulesAdminAppService.GetAsync(Guid id)
    {
        return ToCanUseDto(await FindAsync(m => m.Id == id, id).ConfigureAwait(false));
    }

    public virtual async Task<ModulesCanUseDto> GetModulesByCodeAsync(string code)
    {
        return ToCanUseDto(await FindAsync(m => m.Code == code, code).ConfigureAwait(false));
    }

    private static ModulesCanUseDto ToCanUseDto(Modules module)
    {
        return new ModulesCanUseDto { Id = module.Id, Code = module.Code, Name = module.Name };
    }
}
