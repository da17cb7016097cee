// The start: an ASP.NET Core host that loads the module, with its SQLite database and the sign-in stand-in.
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Module;
using QuaviNia.XTime.Module.Module;
using Stubs;
using Volo.Abp;
using Volo.Abp.Modularity;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<HostModule>();
var app = builder.Build();
// ABP module initialization runs against the built service provider, so it has to come after Build
// and before the app starts serving.
application.Initialize(app.Services);
// Authentication runs ahead of authorization so the [Authorize] checks see the user that the
// Bearer handler signed in.
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
// The context is scoped, so it is resolved from a scope; EnsureCreated builds the schema from the
// model when the database has none.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<ModuleDbContext>().Database.EnsureCreated();
}

app.Run();

[DependsOn(typeof(ModuleHttpApiModule))]
public class HostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<ModuleDbContext>((services, options) =>
            options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        context.Services.AddAuthentication(BearerSignInHandler.SchemeName)
            .AddScheme<AuthenticationSchemeOptions, BearerSignInHandler>(BearerSignInHandler.SchemeName, null);
    }
}
