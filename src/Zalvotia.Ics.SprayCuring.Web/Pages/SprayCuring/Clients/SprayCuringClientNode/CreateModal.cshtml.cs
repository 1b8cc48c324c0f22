/*
 * Backs the modal that creates a client node under the client in context. GET awaits InitAsync,
 * then starts an empty ViewModel stamped with the inherited ClientId. POST maps the bound
 * ViewModel to a CreateUpdateSprayCuringClientNodeDto, creates it through the node app service and
 * returns 204 No Content.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    public class CreateModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        [BindProperty]
        public CreateEditSprayCuringClientNodeViewModel ViewModel { get; set; }

        public CreateModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            // ClientId is copied below only after this has completed.
            await InitAsync();
            ViewModel = new CreateEditSprayCuringClientNodeViewModel();
            ViewModel.ClientId = ClientId;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateSprayCuringClientNodeDto = ObjectMapper.Map<CreateEditSprayCuringClientNodeViewModel, CreateUpdateSprayCuringClientNodeDto>(ViewModel);
            await _service.CreateAsync(createUpdateSprayCuringClientNodeDto);
            return NoContent();
        }
    }
}
