/*
 * Rule entity: for one client and temperature, a work time and a wait time.
 */
namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringClientRule
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public double Temperature { get; set; }
    public double WorkTime { get; set; }
    public double WaitTime { get; set; }
}
