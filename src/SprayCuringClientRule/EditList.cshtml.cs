using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Alerts;
using Volo.Abp.Ui.Branding;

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

        [BindProperty]
        public List<CreateEditSprayCuringClientRuleViewModel> ViewModel { get; set; }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            // The result is fetched but not assigned, so ViewModel stays null on GET.
            var result = await _service.GetAllListAsync(ClientId);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The POST waits three seconds, adds an info alert and returns no content. Nothing is
            // saved.
            await Task.Delay(3000);
            Alerts.Add(AlertType.Info, "asdfasdfas", null, true);
            return NoContent();
        }
    }
}
