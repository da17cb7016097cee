/*
 * Module CRUD and paging run straight on ModuleDbContext, with each result mapped into the DTO
 * type its method returns. Reads and updates locate a row through FindAsync, which turns no match
 * into EntityNotFoundException; inserts and updates both copy the input through SaveAsync, which
 * commits before mapping. The protected context and FindAsync let the admin service reuse this
 * code.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Module.Module.Host.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.Module.Module;

public class ModulesHostAppService : IModulesHostAppService, ITransientDependency
{
    protected readonly ModuleDbContext _dbContext;

    public ModulesHostAppService(ModuleDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public virtual async Task<ModulesDto> GetAsync(Guid id)
    {
        return ToDto<ModulesDto>(await FindAsync(m => m.Id == id, id).ConfigureAwait(false));
    }

    public virtual async Task<ModulesCreateResponseDto> InsertAsync(ModulesCreateDto input)
    {
        // Set here, not by the database, so the response carries it.
        var module = new Modules { Id = Guid.NewGuid() };
        _dbContext.Modules.Add(module);
        return await SaveAsync<ModulesCreateResponseDto>(module, input).ConfigureAwait(false);
    }

    public virtual async Task<ModulesUpdateResponseDto> UpdateAsync(Guid id, ModulesUpdateDto input)
    {
        var module = await FindAsync(m => m.Id == id, id).ConfigureAwait(false);
        return await SaveAsync<ModulesUpdateResponseDto>(module, input).ConfigureAwait(false);
    }

    public virtual async Task DeleteAsync(Guid id)
    {
        // One DELETE runs without loading or tracking the row; a missing id deletes nothing and
        // throws nothing.
        await _dbContext.Modules.Where(m => m.Id == id).ExecuteDeleteAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// One page of the modules ordered by code, with the count of all of them.
    /// </summary>
    public virtual async Task<PagedResultDto<ModulesPageDto>> GetPageAsync(ModulesPageRequestDto input)
    {
        var query = _dbContext.Modules.OrderBy(m => m.Code);
        // Paging runs in the database over the code order; with codes c and d, SkipCount 1 and
        // MaxResultCount 1 give just d.
        var modules = await query.Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync().ConfigureAwait(false);
        // The count runs as its own query over the unpaged order, so TotalCount covers all rows, 2
        // in that example.
        return new PagedResultDto<ModulesPageDto>(
            await query.CountAsync().ConfigureAwait(false),
            modules.Select(ToDto<ModulesPageDto>).ToList());
    }

    /// <summary>
    /// The one module that matches; EntityNotFoundException, naming the key sought, when there is none.
    /// </summary>
    protected async Task<Modules> FindAsync(Expression<Func<Modules, bool>> predicate, object key)
    {
        return await _dbContext.Modules.FirstOrDefaultAsync(predicate).ConfigureAwait(false)
            ?? throw new EntityNotFoundException(typeof(Modules), key);
    }

    private async Task<TDto> SaveAsync<TDto>(Modules module, ModulesCreateDto input)
        where TDto : ModulesDto, new()
    {
        // Every field is overwritten, so one left out of the request becomes null or false.
        module.Code = input.Code;
        module.Name = input.Name;
        module.IsEnabled = input.IsEnabled;
        await _dbContext.SaveChangesAsync().ConfigureAwait(false);
        return ToDto<TDto>(module);
    }

    private static TDto ToDto<TDto>(Modules module)
        where TDto : ModulesDto, new()
    {
        return new TDto { Id = module.Id, Code = module.Code, Name = module.Name, IsEnabled = module.IsEnabled };
    }
}
