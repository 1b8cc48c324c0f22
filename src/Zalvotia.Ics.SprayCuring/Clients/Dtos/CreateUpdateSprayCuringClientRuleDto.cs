/*
 * Rule fields for create or update: the client, a temperature, a work time and a wait time.
 */
namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class CreateUpdateSprayCuringClientRuleDto
{
    public Guid ClientId { get; set; }
    public double Temperature { get; set; }
    public double WorkTime { get; set; }
    public double WaitTime { get; set; }
}
