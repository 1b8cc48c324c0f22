/*
 * Form model for creating one auto-time row: a client id and five pairs of work and wait times.
 * Each Display Name is a key that the module's data-annotation localizer looks up in
 * SprayCuringResource to get the label. SprayCuringWebAutoMapperProfile copies it to
 * CreateSprayCuringClientAutoTimeDto by matching property names, so a property renamed here but
 * not in the DTO reaches the service as zero.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.SprayCuring.Web.Pages.SprayCuring.Clients.SprayCuringClientAutoTime.ViewModels;

public class CreateSprayCuringClientAutoTimeViewModel
{
    [Display(Name = "SprayCuringClientAutoTimeClientId")]
    public Guid ClientId { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWorkTime1")]
    public double WorkTime1 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime1")]
    public double WaitTime1 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWorkTime2")]
    public double WorkTime2 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime2")]
    public double WaitTime2 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWorkTime3")]
    public double WorkTime3 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime3")]
    public double WaitTime3 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWorkTime4")]
    public double WorkTime4 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime4")]
    public double WaitTime4 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWorkTime5")]
    public double WorkTime5 { get; set; }

    [Display(Name = "SprayCuringClientAutoTimeWaitTime5")]
    public double WaitTime5 { get; set; }
}
