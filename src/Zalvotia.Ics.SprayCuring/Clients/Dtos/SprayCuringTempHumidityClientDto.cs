/*
 * Sensor read model: the create and update fields plus the stored Id.
 */
namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class SprayCuringTempHumidityClientDto : CreateUpdateSprayCuringTempHumidityClientDto
{
    public Guid Id { get; set; }
}
