/*
 * Declares an empty page model that only inherits SprayCuringClientPageModel, adding no handlers,
 * properties or state of its own.
 */
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient
{
    public class RuleSettingModel : SprayCuringClientPageModel
    {
    }
}
