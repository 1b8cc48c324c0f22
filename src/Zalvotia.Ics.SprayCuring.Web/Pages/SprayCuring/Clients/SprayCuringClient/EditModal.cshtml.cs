/*
 * Backs the modal that edits one client, keyed by Id. The GET handler loads the client's DTO and
 * maps it into ViewModel to fill the form. The POST handler maps the edited ViewModel back to an
 * update DTO and saves it under the same Id.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient
{
    public class EditModalModel : SprayCuringPageModel
    {
        private readonly ISprayCuringClientAppService _service;

        /// <summary>
        /// Bound on GET from the request and written back as a hidden field, so the POST carries
        /// the same Id to UpdateAsync.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditSprayCuringClientViewModel ViewModel { get; set; }

        public EditModalModel(ISprayCuringClientAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var sprayCuringClientDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<SprayCuringClientDto, CreateEditSprayCuringClientViewModel>(sprayCuringClientDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateSprayCuringClientDto = ObjectMapper.Map<CreateEditSprayCuringClientViewModel, CreateUpdateSprayCuringClientDto>(ViewModel);
            await _service.UpdateAsync(Id, createUpdateSprayCuringClientDto);
            return NoContent();
        }
    }
}
