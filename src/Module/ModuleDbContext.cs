/*
 * An EF Core context with one Modules set; its provider and connection come from the options the
 * host registers.
 */
using Microsoft.EntityFrameworkCore;

namespace QuaviNia.XTime.Module.Module;

public class ModuleDbContext : DbContext
{
    public ModuleDbContext(DbContextOptions<ModuleDbContext> options)
        : base(options)
    {
    }

    public DbSet<Modules> Modules { get; set; }
}
