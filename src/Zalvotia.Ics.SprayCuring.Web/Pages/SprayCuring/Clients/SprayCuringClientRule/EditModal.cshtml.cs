/*
 * Backs the modal that edits a single rule, keyed by Id. GET awaits InitAsync, fetches the rule's
 * DTO and maps it into ViewModel so the form starts from the stored values. POST maps the edited
 * ViewModel to a CreateUpdateSprayCuringClientRuleDto, passes it with Id to UpdateAsync, then
 * replies 204 No Content.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule
{
    public class EditModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientRuleAppService _service;

        /// <summary>
        /// Bound on GET and echoed back as a hidden field, so the POST updates this rule.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditSprayCuringClientRuleViewModel ViewModel { get; set; }

        public EditModalModel(ISprayCuringClientRuleAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            var sprayCuringClientRuleDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<SprayCuringClientRuleDto, CreateEditSprayCuringClientRuleViewModel>(sprayCuringClientRuleDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateSprayCuringClientRuleDto = ObjectMapper.Map<CreateEditSprayCuringClientRuleViewModel, CreateUpdateSprayCuringClientRuleDto>(ViewModel);
            await _service.UpdateAsync(Id, createUpdateSprayCuringClientRuleDto);
            return NoContent();
        }
    }
}
