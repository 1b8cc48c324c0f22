/*
 * Loads every rule of one client into an editable list and saves the posted list back. On GET,
 * InitAsync is awaited before ClientId is read for the rule fetch, and the returned DTOs are
 * mapped into view models. On POST, the bound rows are mapped back to DTOs and handed to the
 * service's save-by-temperature call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule
{
    /// <summary>
    /// List page for a client's rules. The bound list takes the posted rows.
    /// </summary>
    public class EditListModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientRuleAppService _service;


        public EditListModel(ISprayCuringClientRuleAppService service)
        {
            _service = service;
        }

        /// <summary>
        /// Without SupportsGet this binds only on POST, so on GET the list is filled by OnGetAsync
        /// instead.
        /// </summary>
        [BindProperty]
        public List<CreateEditSprayCuringClientRuleViewModel> ViewModel { get; set; }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            var result = await _service.GetAllListAsync(ClientId);
            ViewModel = ObjectMapper.Map<IReadOnlyList<SprayCuringClientRuleDto>, List<CreateEditSprayCuringClientRuleViewModel>>(result.Items);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Each posted row is saved onto the client's rule of the same temperature.
            await _service.SaveByTemperatureAsync(ObjectMapper.Map<List<CreateEditSprayCuringClientRuleViewModel>, List<CreateUpdateSprayCuringClientRuleDto>>(ViewModel));
            // Answers 204 with no body, so the page is not rendered again after saving.
            return NoContent();
        }
    }
}
