/*
 * Form model shared by the client create and edit modals; the Display names set the field labels,
 * and TextArea renders Remark as a four-row text box.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels
{
    public class CreateEditSprayCuringClientViewModel
    {
        [Display(Name = "SprayCuringClientName")]
        public string Name { get; set; }

        [Display(Name = "SprayCuringClientCode")]
        public string Code { get; set; }

        [Display(Name = "SprayCuringClientRemark")]
        [TextArea(Rows = 4)]
        public string Remark { get; set; }
    }
}
