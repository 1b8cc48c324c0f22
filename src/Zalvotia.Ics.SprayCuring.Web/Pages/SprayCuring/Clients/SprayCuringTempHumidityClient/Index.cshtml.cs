/*
 * Index page model for these records; its GET handler only awaits the inherited InitAsync.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringTempHumidityClient
{
    public class IndexModel : SprayCuringClientPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await InitAsync();
        }
    }
}
