/*
 * Backs the modal that creates a SprayCuringTempHumidityClient record for the client in context.
 * GET awaits InitAsync, then builds an empty ViewModel whose hidden ClientId is the inherited one.
 * POST maps the bound ViewModel to a CreateUpdateSprayCuringTempHumidityClientDto, creates it
 * through its app service and returns 204 No Content.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringTempHumidityClient.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringTempHumidityClient
{
    public class CreateModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringTempHumidityClientAppService _service;

        [BindProperty]
        public CreateEditSprayCuringTempHumidityClientViewModel ViewModel { get; set; }

        public CreateModalModel(ISprayCuringTempHumidityClientAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            ViewModel = new CreateEditSprayCuringTempHumidityClientViewModel();
            // Set only after InitAsync has completed, so the new record carries this client's Id
            // through the form.
            ViewModel.ClientId = ClientId;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateSprayCuringTempHumidityClientDto = ObjectMapper.Map<CreateEditSprayCuringTempHumidityClientViewModel, CreateUpdateSprayCuringTempHumidityClientDto>(ViewModel);
            await _service.CreateAsync(createUpdateSprayCuringTempHumidityClientDto);
            return NoContent();
        }
    }
}
