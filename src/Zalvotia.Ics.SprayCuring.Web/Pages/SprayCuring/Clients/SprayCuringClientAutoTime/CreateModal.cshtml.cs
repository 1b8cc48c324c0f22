/*
 * Backs the create dialog for client auto-time settings. The posted form binds into ViewModel.
 * OnPostAsync maps it to a CreateSprayCuringClientAutoTimeDto and passes that to the app service.
 */
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime;

/// <summary>
/// 创建对话框
/// </summary>
public class CreateModalModel : SprayCuringPageModel
{
    /// <summary>
    /// 接口
    /// </summary>
    private readonly ISprayCuringClientAutoTimeAppService _service;
    /// <summary>
    /// 模型
    /// </summary>
    [BindProperty]
    public CreateSprayCuringClientAutoTimeViewModel ViewModel { get; set; }

    /// <summary>
    /// 依赖注入
    /// </summary>
    /// <param name="service"></param>
    public CreateModalModel(ISprayCuringClientAutoTimeAppService service)
    {
        _service = service;
    }
    /// <summary>
    /// 提交方法
    /// </summary>
    /// <returns></returns>
    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The view model is converted by the object mapper, so any field without a mapping for
        // this type pair does not reach the service.
        var dto = ObjectMapper.Map<CreateSprayCuringClientAutoTimeViewModel, CreateSprayCuringClientAutoTimeDto>(ViewModel);
        await _service.CreateAsync(dto);
        // Returns 204 with an empty body rather than a page. An exception from CreateAsync
        // propagates instead of reaching this line.
        return NoContent();
    }

}
