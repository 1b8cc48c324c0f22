/*
 * Rule index page model; its GET handler only awaits the inherited InitAsync.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientRule
{
    public class IndexModel : SprayCuringClientPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await InitAsync();
        }
    }
}
