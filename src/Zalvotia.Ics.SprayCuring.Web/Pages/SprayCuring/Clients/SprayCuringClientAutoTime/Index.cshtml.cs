/*
 * Page model for the client auto-time list page, plus the filter input type it exposes. OnGetAsync
 * loads nothing on the server. The filter class only describes the fields, with their small
 * control size and display-name keys, for when the filter form is rendered.
 */
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime.ViewModels;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime;
/// <summary>
/// 首页
/// </summary>
public class IndexModel : SprayCuringPageModel
{

    /// <summary>
    /// This property is not marked with BindProperty, so no handler here fills it from the request.
    /// </summary>
    public SprayCuringClientAutoTimeFilterInput SprayCuringClientAutoTimeFilter { get; set; }

    public virtual async Task OnGetAsync()
    {

        // Awaits an already completed task only so the method body is asynchronous; no data is
        // fetched here.
        await Task.CompletedTask;
    }
}

/// <summary>
/// Every field is nullable, so a field left empty stays null rather than becoming 0 or Guid.Empty.
/// </summary>
public class SprayCuringClientAutoTimeFilterInput
{
    /// <summary>
    /// The Display names are key strings such as "SprayCuringClientAutoTimeClientId", not finished
    /// labels.
    /// </summary>
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeClientId")]
    public Guid? ClientId { get; set; }
    /// <summary>
    /// The work and wait times come in five numbered pairs, from WorkTime1/WaitTime1 to
    /// WorkTime5/WaitTime5.
    /// </summary>
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWorkTime1")]
    public double? WorkTime1 { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWaitTime1")]
    public double? WaitTime1 { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWorkTime2")]
    public double? WorkTime2 { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWaitTime2")]
    public double? WaitTime2 { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWorkTime3")]
    public double? WorkTime3 { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWaitTime3")]
    public double? WaitTime3 { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWorkTime4")]
    public double? WorkTime4 { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWaitTime4")]
    public double? WaitTime4 { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWorkTime5")]
    public double? WorkTime5 { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SprayCuringClientAutoTimeWaitTime5")]
    public double? WaitTime5 { get; set; }
}
