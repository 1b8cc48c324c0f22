/*
 * Creates a batch of nodes for one client in a single submit. OnGetAsync runs InitAsync, then
 * pre-fills the view model with the inherited ClientId, a name prefix and a count of 12.
 * OnPostAsync creates one node per index from 1 to Count through the node app service.
 */
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientNode;

public class OneKeyCreateModal : SprayCuringClientPageModel
{
    private readonly ISprayCuringClientNodeAppService _service;
    [BindProperty]
    public OneKeyCreateEditSprayCuringClientNodeViewModel ViewModel { get; set; }

    /// <summary>
    /// 依赖注入接口命令
    /// </summary>
    /// <param name="service"></param>
    public OneKeyCreateModal(ISprayCuringClientNodeAppService service)
    {
        _service = service;
    }
    /// <summary>
    /// 加载方法
    /// </summary>
    /// <returns></returns>
    public virtual async Task OnGetAsync()
    {
        // ClientId is read only after InitAsync has completed.
        await InitAsync();

        ViewModel = new OneKeyCreateEditSprayCuringClientNodeViewModel();
        ViewModel.ClientId = ClientId;
        ViewModel.PreName = "台座";
        ViewModel.Count = 12;
    }
    /// <summary>
    /// 提交方法
    /// </summary>
    /// <returns></returns>
    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The range is 1 to Count inclusive. With Count 12 this gives codes "1" to "12", names
        // prefix+"1" to prefix+"12", and Order equal to i. A Count of 0 or less creates nothing.
        for (int i = 1; i <= ViewModel.Count; i++)
        {
            // Each create is awaited before the next starts, so nodes are created in index order
            // with an empty Remark.
            await _service.CreateAsync(new CreateUpdateSprayCuringClientNodeDto {ClientId = ViewModel.ClientId, Code = i.ToString(), Name = ViewModel.PreName + i.ToString(), Order = i, Remark="" });
        }

       
        //Return a 204 http status code instead of the default 200 code for a successful form submission.
        return NoContent();
    }
}
