/*
 * Sample read that answers with the number of stored modules, counted in the database through the
 * injected context; with none stored the value is 0.
 */
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Module.Module;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.Module.Samples;

public class SampleAppService : ISampleAppService, ITransientDependency
{
    private readonly ModuleDbContext _dbContext;

    public SampleAppService(ModuleDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// The sample value is the number of modules stored.
    /// </summary>
    public async Task<SampleDto> GetAsync()
    {
        return new SampleDto { Value = await _dbContext.Modules.CountAsync().ConfigureAwait(false) };
    }
}
