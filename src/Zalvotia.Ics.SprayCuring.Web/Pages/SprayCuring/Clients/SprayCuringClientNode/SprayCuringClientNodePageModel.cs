/*
 * Base for the node create and edit pages. ViewModel is filled from posted fields named
 * ViewModel.*, and only on POST.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode;

public abstract class SprayCuringClientNodePageModel : SprayCuringClientPageModel
{
    [BindProperty]
    public CreateEditSprayCuringClientNodeViewModel ViewModel { get; set; }
}
