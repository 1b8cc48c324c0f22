/*
 * Sensor service: the shared CRUD plus the sensors of one client sorted by Name. The list is
 * served at /clients/{clientId}/sensors.
 */
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.EntityFrameworkCore;

namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringTempHumidityClientAppService(SprayCuringDbContext db, IMapper objectMapper)
    : SprayCuringAppService<SprayCuringTempHumidityClient, SprayCuringTempHumidityClientDto, CreateUpdateSprayCuringTempHumidityClientDto>(db, objectMapper), ISprayCuringTempHumidityClientAppService
{
    public Task<ListResultDto<SprayCuringTempHumidityClientDto>> GetAllListAsync(Guid clientId)
    {
        return ListAsync(Db.TempHumidityClients.Where(x => x.ClientId == clientId).OrderBy(x => x.Name));
    }
}
