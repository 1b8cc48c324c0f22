/*
 * Node index page model; its GET handler only awaits InitAsync from the inherited base.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode
{
    public class IndexModel : SprayCuringClientPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await InitAsync();
        }
    }
}
