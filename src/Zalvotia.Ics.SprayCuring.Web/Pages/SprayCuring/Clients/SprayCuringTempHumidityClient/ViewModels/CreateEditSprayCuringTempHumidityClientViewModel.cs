/*
 * Form model shared by the create and edit modals for SprayCuringTempHumidityClient records:
 * ClientId travels as a hidden input, Name and Code are plain text fields, and TextArea renders
 * Remark with four rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringTempHumidityClient.ViewModels
{
    public class CreateEditSprayCuringTempHumidityClientViewModel
    {
        [HiddenInput]
        [Display(Name = "SprayCuringTempHumidityClientClientId")]
        public Guid ClientId { get; set; }

        [Display(Name = "SprayCuringTempHumidityClientName")]
        public string Name { get; set; }

        [Display(Name = "SprayCuringTempHumidityClientCode")]
        public string Code { get; set; }

        [Display(Name = "SprayCuringTempHumidityClientRemark")]
        [TextArea(Rows = 4)]
        public string Remark { get; set; }
    }
}
