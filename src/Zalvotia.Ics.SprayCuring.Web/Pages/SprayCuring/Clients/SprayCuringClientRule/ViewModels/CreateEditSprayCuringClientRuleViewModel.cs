/*
 * Form model for creating or editing one rule: ClientId rides along as a hidden input, while
 * temperature, work time and wait time are edited as doubles with Display labels.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule.ViewModels
{
    public class CreateEditSprayCuringClientRuleViewModel
    {
        [HiddenInput]
        [Display(Name = "SprayCuringClientRuleClientId")]
        public Guid ClientId { get; set; }

        [Display(Name = "SprayCuringClientRuleTemperature")]
        public double Temperature { get; set; }

        [Display(Name = "SprayCuringClientRuleWorkTime")]
        public double WorkTime { get; set; }

        [Display(Name = "SprayCuringClientRuleWaitTime")]
        public double WaitTime { get; set; }
    }
}
