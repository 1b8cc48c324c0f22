/*
 * Form model for one node, mapped both ways with CreateUpdateSprayCuringClientNodeDto. The dynamic
 * form renders ClientId as a hidden input with no label, Remark as a four-row textarea and Order
 * as a number input.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;

public class CreateEditSprayCuringClientNodeViewModel
{
    [HiddenInput]
    [Display(Name = "SprayCuringClientNodeClientId")]
    public Guid ClientId { get; set; }

    [Display(Name = "SprayCuringClientNodeCode")]
    public string Code { get; set; }

    [Display(Name = "SprayCuringClientNodeName")]
    public string Name { get; set; }

    [Display(Name = "SprayCuringClientNodeOrder")]
    public int Order { get; set; }

    [Display(Name = "SprayCuringClientNodeRemark")]
    [TextArea(Rows = 4)]
    public string Remark { get; set; }
}
