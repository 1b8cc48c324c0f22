/*
 * Builds the spray-curing group of the "Main" navigation menu. For that menu it creates one group
 * entry, checks four permissions independently and adds a localized child link for each one the
 * current user holds. It attaches the group to the menu only when at least one child was added.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Localization;
using Volo.Abp.Application.Dtos;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.SprayCuring.Web.Menus;

public class SprayCuringMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Every other menu is left unchanged.
        if (context.Menu.Name == "Main")
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(
        MenuConfigurationContext context)
    {
        // Display texts come from keys in SprayCuringResource, such as "Menu:Home".
        var l = context.GetLocalizer<SprayCuringResource>();

        var groupItem = new ApplicationMenuItem(
                "SprayCuring",
                l["Menu:SprayCuring"],
                url: "~/SprayCuring",
                icon: "fa fa-braille");

        // Each check stands alone, so a user may get any subset of the four links.
        if (await context.IsGrantedAsync("SprayCuring.Home"))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                "SprayCuring.Home",
                l["Menu:Home"],
                $"/SprayCuring/Home"));
        }
        if (await context.IsGrantedAsync("SprayCuring.SparyCuringWaterRecord"))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                "SprayCuring.SparyCuringWaterRecord",
                l["Menu:SparyCuringWaterRecord"],
                $"/SprayCuring/Records/SparyCuringWaterRecord"));
        }
        if (await context.IsGrantedAsync("SprayCuring.SparyCuringTempHumidityRecord"))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                "SprayCuring.SparyCuringTempHumidityRecord",
                l["Menu:SparyCuringTempHumidityRecord"],
                $"/SprayCuring/Records/SparyCuringTempHumidityRecord"));
        }
        if (await context.IsGrantedAsync("SprayCuring.SprayCuringClient"))
        {
            groupItem.AddItem(new ApplicationMenuItem(
                "SprayCuring.SprayCuringClient",
                l["Menu:SprayCuringClient"],
                $"/SprayCuring/Clients/SprayCuringClient"));
        }

        // Without this check, a user holding none of the four permissions would see an empty group
        // header.
        if (groupItem.Items.Count > 0)
        {
            context.Menu.AddItem(groupItem);
        }
    }
}
