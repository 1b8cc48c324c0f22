/*
 * Form model for creating several nodes of one client at once, from a name prefix and a count. The
 * web profile declares no map for it.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

public class OneKeyCreateEditSprayCuringClientNodeViewModel
{
    [HiddenInput]
    [Display(Name = "SprayCuringClientNodeClientId")]
    public Guid ClientId { get; set; }

    [Display(Name = "SprayCuringClientNodePreName")]
    public string PreName { get; set; }

    [Display(Name = "SprayCuringClientNodeCount")]
    public int Count { get; set; }
}
