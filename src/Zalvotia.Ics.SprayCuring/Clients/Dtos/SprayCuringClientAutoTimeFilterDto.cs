/*
 * Query for the auto-time list. Each field is nullable, so an omitted query value binds as null
 * and does not restrict the result.
 */
namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class SprayCuringClientAutoTimeFilterDto
{
    public Guid? ClientId { get; set; }
    public double? WorkTime1 { get; set; }
    public double? WaitTime1 { get; set; }
    public double? WorkTime2 { get; set; }
    public double? WaitTime2 { get; set; }
    public double? WorkTime3 { get; set; }
    public double? WaitTime3 { get; set; }
    public double? WorkTime4 { get; set; }
    public double? WaitTime4 { get; set; }
    public double? WorkTime5 { get; set; }
    public double? WaitTime5 { get; set; }
}
