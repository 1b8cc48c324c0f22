/*
 * Backs the modal that adds one temperature rule to the client in context. GET awaits InitAsync
 * and then builds an empty ViewModel carrying the inherited ClientId, which the form posts back as
 * a hidden field. POST maps that ViewModel to a CreateUpdateSprayCuringClientRuleDto, creates it
 * through the rule app service and returns 204 No Content.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule
{
    public class CreateModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientRuleAppService _service;

        [BindProperty]
        public CreateEditSprayCuringClientRuleViewModel ViewModel { get; set; }

        public CreateModalModel(ISprayCuringClientRuleAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            ViewModel = new CreateEditSprayCuringClientRuleViewModel();
            // Pre-filling ClientId puts the client's Id into the DTO that POST creates.
            ViewModel.ClientId = ClientId;
            
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateSprayCuringClientRuleDto = ObjectMapper.Map<CreateEditSprayCuringClientRuleViewModel, CreateUpdateSprayCuringClientRuleDto>(ViewModel);
            await _service.CreateAsync(createUpdateSprayCuringClientRuleDto);
            return NoContent();
        }
    }
}
