/*
 * Form model for changing a spray-curing client's work state: the client name is shown read-only
 * and the new state is picked from inline radio buttons.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SprayCuring.Enums;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.Validation;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels
{
    public class SetStateEditSprayCuringClientViewModel
    {
        /// <summary>
        /// Hidden so the client id posts back with the form without being displayed or edited.
        /// </summary>
        [HiddenInput]
        [Display(Name = "SprayCuringClientNodeClientId")]
        public Guid ClientId { get; set; }

        [ReadOnlyInput]
        [Display(Name = "SprayCuringClientName")]
        public string ClientName { get; set; }

        [AbpRadioButton(Inline = true)]
        public SparyCuringClientState WorkState { get; set; }
    }
}
