/*
 * Common Razor page base for the module; it adds nothing to AbpPageModel.
 */
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring;

public abstract class SprayCuringPageModel : AbpPageModel
{
}
