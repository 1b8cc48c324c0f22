/*
 * Temperature-humidity sensor entity, linked to a client by ClientId.
 */
namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringTempHumidityClient
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public string Remark { get; set; }
}
