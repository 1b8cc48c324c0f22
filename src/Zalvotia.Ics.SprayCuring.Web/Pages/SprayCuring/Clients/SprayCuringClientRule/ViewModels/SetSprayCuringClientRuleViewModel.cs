/*
 * Form model for the five-band rule screen. Each numbered WorkTime and WaitTime pair belongs to
 * the band SetModalModel maps it to, with 1 to 5 being 18, 22, 26, 30 and 100. ClientName is shown
 * read-only, and ClientId is carried as a hidden input for the POST.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule.ViewModels
{
    public class SetSprayCuringClientRuleViewModel
    {
        [ReadOnlyInput]
        [Display(Name = "SprayCuringClientRuleClientId")]
        public string ClientName { get; set; }

        [Display(Name = "SprayCuringClientRuleWorkTime1")]
        public double WorkTime1 { get; set; }

        [Display(Name = "SprayCuringClientRuleWaitTime1")]
        public double WaitTime1 { get; set; }

        [Display(Name = "SprayCuringClientRuleWorkTime2")]
        public double WorkTime2 { get; set; }

        [Display(Name = "SprayCuringClientRuleWaitTime2")]
        public double WaitTime2 { get; set; }

        [Display(Name = "SprayCuringClientRuleWorkTime3")]
        public double WorkTime3 { get; set; }

        [Display(Name = "SprayCuringClientRuleWaitTime3")]
        public double WaitTime3 { get; set; }

        [Display(Name = "SprayCuringClientRuleWorkTime4")]
        public double WorkTime4 { get; set; }

        [Display(Name = "SprayCuringClientRuleWaitTime4")]
        public double WaitTime4 { get; set; }

        [Display(Name = "SprayCuringClientRuleWorkTime5")]
        public double WorkTime5 { get; set; }

        [Display(Name = "SprayCuringClientRuleWaitTime5")]
        public double WaitTime5 { get; set; }

        /// <summary>
        /// The POST builds every band DTO with this value, so it must survive the round trip in the
        /// hidden field.
        /// </summary>
        [HiddenInput]
        [Display(Name = "SprayCuringClientRuleClientId")]
        public Guid ClientId { get; set; }
    }
}
