/*
 * Backs the modal that creates a client. The posted form binds into ViewModel. OnPostAsync maps it
 * to a CreateUpdateSprayCuringClientDto, passes that to the client app service's CreateAsync, and
 * answers 204 No Content with no page body.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient
{
    public class CreateModalModel : SprayCuringPageModel
    {
        private readonly ISprayCuringClientAppService _service;

        [BindProperty]
        public CreateEditSprayCuringClientViewModel ViewModel { get; set; }

        public CreateModalModel(ISprayCuringClientAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateSprayCuringClientDto = ObjectMapper.Map<CreateEditSprayCuringClientViewModel, CreateUpdateSprayCuringClientDto>(ViewModel);
            await _service.CreateAsync(createUpdateSprayCuringClientDto);
            // The empty 204 reply carries no page to re-render.
            return NoContent();
        }
    }
}
