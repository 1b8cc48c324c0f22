/*
 * AddSprayCuring runs on the service collection before Build, and MapSprayCuring runs on the built
 * app after it, as Program does. Every app service is scoped, like the DbContext that AddDbContext
 * registers. All services used in one request therefore share one context and one change tracker.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.EntityFrameworkCore;
using Zalvotia.Ics.SprayCuring.Localization;
using Zalvotia.Ics.SprayCuring.Web.Menus;

namespace Zalvotia.Ics.SprayCuring.Web;

/// <summary>
/// Registers the module's services, pages and menu, and maps its pages and the JSON lists of its index pages.
/// The database is the SQLite connection string "Default".
/// </summary>
public static class SprayCuringWebModule
{
    public static IServiceCollection AddSprayCuring(this IServiceCollection services)
    {
        services.AddLocalization();
        // The provider ignores the model type and always uses SprayCuringResource, so every
        // [Display] Name in the module is a key looked up there.
        services.AddRazorPages().AddDataAnnotationsLocalization(options =>
            options.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(SprayCuringResource)));
        services.AddAutoMapper(typeof(SprayCuringWebAutoMapperProfile), typeof(SprayCuringApplicationAutoMapperProfile));
        // The connection string is read from IConfiguration when the options are resolved, not at
        // registration. A test host's in-memory ConnectionStrings:Default therefore takes effect.
        services.AddDbContext<SprayCuringDbContext>((provider, options) =>
            options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        services.AddScoped<ISprayCuringClientAppService, SprayCuringClientAppService>();
        services.AddScoped<ISprayCuringClientNodeAppService, SprayCuringClientNodeAppService>();
        services.AddScoped<ISprayCuringClientRuleAppService, SprayCuringClientRuleAppService>();
        services.AddScoped<ISprayCuringTempHumidityClientAppService, SprayCuringTempHumidityClientAppService>();
        services.AddScoped<ISprayCuringClientAutoTimeAppService, SprayCuringClientAutoTimeAppService>();
        services.AddTransient<IMenuContributor, SprayCuringMenuContributor>();
        services.AddTransient<MenuManager>();
        return services;
    }

    public static void MapSprayCuring(this IEndpointRouteBuilder endpoints)
    {
        endpoints.MapRazorPages();
        // Every endpoint below shares the /api/spray-curing prefix and returns the app service's
        // ListResultDto as JSON.
        var api = endpoints.MapGroup("/api/spray-curing");
        api.MapGet("/clients", (ISprayCuringClientAppService service) => service.GetListAsync());
        // Because of the guid constraint, an id that is not a Guid does not match the route and
        // gives 404.
        api.MapGet("/clients/{clientId:guid}/nodes", (Guid clientId, ISprayCuringClientNodeAppService service) => service.GetAllListAsync(clientId));
        api.MapGet("/clients/{clientId:guid}/rules", (Guid clientId, ISprayCuringClientRuleAppService service) => service.GetAllListAsync(clientId));
        api.MapGet("/clients/{clientId:guid}/sensors", (Guid clientId, ISprayCuringTempHumidityClientAppService service) => service.GetAllListAsync(clientId));
        // [AsParameters] binds each filter property from the query value of the same name. An
        // absent value stays null and so filters nothing.
        api.MapGet("/auto-times", ([AsParameters] SprayCuringClientAutoTimeFilterDto filter, ISprayCuringClientAutoTimeAppService service) => service.GetListAsync(filter));
    }
}
