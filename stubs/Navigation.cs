// Stand-in for the ABP framework: the menu types, and the manager that builds a menu from the registered
// contributors. Granted permissions are the names listed in the setting "GrantedPermissions": a stand-in
// for sign-in and permission management.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class ApplicationMenu(string name)
{
    public string Name { get; } = name;
    public List<ApplicationMenuItem> Items { get; } = [];
    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public class ApplicationMenuItem(string name, string displayName, string url = null, string icon = null)
{
    public string Name { get; } = name;
    public string DisplayName { get; } = displayName;
    public string Url { get; } = url;
    public string Icon { get; } = icon;
    public List<ApplicationMenuItem> Items { get; } = [];
    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider services)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<TResource>() => services.GetRequiredService<IStringLocalizer<TResource>>();

    public Task<bool> IsGrantedAsync(string name) => Task.FromResult(
        (services.GetRequiredService<IConfiguration>()["GrantedPermissions"] ?? "").Split(',').Contains(name));
}

public class MenuManager(IEnumerable<IMenuContributor> contributors, IServiceProvider services)
{
    /// <summary>
    /// Runs each contributor in turn and returns the menu exactly as they left it, without the
    /// sorting by order and removal of empty items that ABP's manager applies.
    /// </summary>
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), services);
        foreach (var contributor in contributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }
        return context.Menu;
    }
}
