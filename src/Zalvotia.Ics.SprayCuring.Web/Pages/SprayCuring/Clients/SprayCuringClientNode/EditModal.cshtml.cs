/*
 * Backs the modal that edits one client node, keyed by Id. Unlike its sibling modals it derives
 * from SprayCuringClientNodePageModel, and the ViewModel it fills is inherited from that base. GET
 * awaits InitAsync, loads the node by Id and maps it into ViewModel. POST maps ViewModel to an
 * update DTO, saves it under Id with UpdateAsync and answers 204.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    public class EditModalModel : SprayCuringClientNodePageModel
    {
        private readonly ISprayCuringClientNodeAppService _service;

        /// <summary>
        /// Bound from the request on GET and rendered hidden, so the POST updates the same node.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        public EditModalModel(ISprayCuringClientNodeAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            var sprayCuringClientNodeDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<SprayCuringClientNodeDto, CreateEditSprayCuringClientNodeViewModel>(sprayCuringClientNodeDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateSprayCuringClientNodeDto = ObjectMapper.Map<CreateEditSprayCuringClientNodeViewModel, CreateUpdateSprayCuringClientNodeDto>(ViewModel);
            await _service.UpdateAsync(Id, createUpdateSprayCuringClientNodeDto);
            return NoContent();
        }
    }
}
