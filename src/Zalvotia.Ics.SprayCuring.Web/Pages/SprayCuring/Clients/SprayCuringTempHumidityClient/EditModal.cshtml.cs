/*
 * Backs the modal that edits one SprayCuringTempHumidityClient record by Id. GET awaits InitAsync,
 * then loads the record and maps its DTO into ViewModel so the form opens with the stored values.
 * POST maps the edited ViewModel back to a CreateUpdateSprayCuringTempHumidityClientDto, hands it
 * with Id to UpdateAsync and returns 204 No Content.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringTempHumidityClient.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringTempHumidityClient
{
    public class EditModalModel : SprayCuringClientPageModel
    {
        private readonly ISprayCuringTempHumidityClientAppService _service;

        /// <summary>
        /// Bound on GET and sent back in a hidden field, so the POST updates the record it loaded.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditSprayCuringTempHumidityClientViewModel ViewModel { get; set; }

        public EditModalModel(ISprayCuringTempHumidityClientAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            var sprayCuringTempHumidityClientDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<SprayCuringTempHumidityClientDto, CreateEditSprayCuringTempHumidityClientViewModel>(sprayCuringTempHumidityClientDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateSprayCuringTempHumidityClientDto = ObjectMapper.Map<CreateEditSprayCuringTempHumidityClientViewModel, CreateUpdateSprayCuringTempHumidityClientDto>(ViewModel);
            await _service.UpdateAsync(Id, createUpdateSprayCuringTempHumidityClientDto);
            return NoContent();
        }
    }
}
