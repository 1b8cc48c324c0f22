/*
 * Sensor fields for create or update; ClientId links the sensor to its client.
 */
namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class CreateUpdateSprayCuringTempHumidityClientDto
{
    public Guid ClientId { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public string Remark { get; set; }
}
