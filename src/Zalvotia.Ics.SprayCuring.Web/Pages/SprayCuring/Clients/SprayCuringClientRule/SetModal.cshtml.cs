/*
 * Edits a client's rules as five fixed temperature bands, 18, 22, 26, 30 and 100, each holding a
 * work time and a wait time. GET awaits InitAsync, fetches every rule of the inherited ClientId
 * and fills the five pairs of ViewModel through GetWorkTime and GetWaitTime, which fall back to
 * defaults for bands with no rule. POST sends the five bands as rule DTOs in one
 * SaveByTemperatureAsync call and returns 204 No Content. The band temperatures are written out in
 * both handlers, so they must match for a saved value to reappear on the next GET.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule
{
    public class SetModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientRuleAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public SetSprayCuringClientRuleViewModel ViewModel { get; set; }

        public SetModalModel(ISprayCuringClientRuleAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            var result = await _service.GetAllListAsync(ClientId);
            // Materialised once into a List, the parameter type of both lookups, so all ten
            // lookups scan the same list.
            var rules = result.Items.ToList();
            ViewModel = new SetSprayCuringClientRuleViewModel
                        {
                            ClientId = ClientId,
                            ClientName = ClientName,
                            WorkTime1 = GetWorkTime(rules, 18),
                            WaitTime1 = GetWaitTime(rules, 18),
                            WorkTime2 = GetWorkTime(rules, 22),
                            WaitTime2 = GetWaitTime(rules, 22),
                            WorkTime3 = GetWorkTime(rules, 26),
                            WaitTime3 = GetWaitTime(rules, 26),
                            WorkTime4 = GetWorkTime(rules, 30),
                            WaitTime4 = GetWaitTime(rules, 30),
                            WorkTime5 = GetWorkTime(rules, 100),
                            WaitTime5 = GetWaitTime(rules, 100),
                        };
        }

        private double GetWorkTime(List<SprayCuringClientRuleDto> rules, double temperature)
        {
            // Uses exact double equality, so a rule at 18.5 fills no band, and of two rules at one
            // temperature the first in list order wins.
            var first = rules.FirstOrDefault(x => x.Temperature == temperature);
            // Default 2 when no rule matches; for example, rules at 18 and 26 alone leave band 22
            // at 2 here and at 10 from GetWaitTime.
            return first != null ? first.WorkTime : 2;
        }

        private double GetWaitTime(List<SprayCuringClientRuleDto> rules, double temperature)
        {
            var first = rules.FirstOrDefault(x => x.Temperature == temperature);
            return first != null ? first.WaitTime : 10;
        }

        /// <summary>
        /// Saves the posted times of each band onto the rule of exactly that temperature, or adds one.
        /// </summary>
        public virtual async Task<IActionResult> OnPostAsync()
        {
            await _service.SaveByTemperatureAsync(new[]
            {
                Band(18, ViewModel.WorkTime1, ViewModel.WaitTime1),
                Band(22, ViewModel.WorkTime2, ViewModel.WaitTime2),
                Band(26, ViewModel.WorkTime3, ViewModel.WaitTime3),
                Band(30, ViewModel.WorkTime4, ViewModel.WaitTime4),
                Band(100, ViewModel.WorkTime5, ViewModel.WaitTime5),
            });
            return NoContent();
        }

        private CreateUpdateSprayCuringClientRuleDto Band(double temperature, double workTime, double waitTime)
        {
            // ClientId is taken from the posted ViewModel, not from the inherited ClientId
            // property.
            return new CreateUpdateSprayCuringClientRuleDto { ClientId = ViewModel.ClientId, Temperature = temperature, WorkTime = workTime, WaitTime = waitTime };
        }
    }
}
