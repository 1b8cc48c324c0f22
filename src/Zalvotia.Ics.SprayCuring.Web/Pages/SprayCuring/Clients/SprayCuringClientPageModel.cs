using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.SprayCuring.Clients;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients;

/// <summary>
/// Base of the pages that work under one client, chosen by the clientId in the query.
/// </summary>
public abstract class SprayCuringClientPageModel : SprayCuringPageModel
{
    [BindProperty(SupportsGet = true)]
    public Guid ClientId { get; set; }

    public string ClientName { get; set; }

    protected async Task InitAsync()
    {
        var client = await HttpContext.RequestServices.GetRequiredService<ISprayCuringClientAppService>().GetAsync(ClientId);
        ClientName = client.Name;
    }
}
