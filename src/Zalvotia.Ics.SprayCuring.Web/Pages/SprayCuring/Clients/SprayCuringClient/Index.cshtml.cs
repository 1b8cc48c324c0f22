/*
 * Index page model for clients; its GET handler does no work and returns an already completed
 * task.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClient
{
    public class IndexModel : SprayCuringPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
