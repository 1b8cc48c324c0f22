/*
 * Sensor contract: the shared get, create and update, plus all sensors of one client. The
 * implementation orders them by Name.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public interface ISprayCuringTempHumidityClientAppService : ISprayCuringCrudAppService<SprayCuringTempHumidityClientDto, CreateUpdateSprayCuringTempHumidityClientDto>
{
    Task<ListResultDto<SprayCuringTempHumidityClientDto>> GetAllListAsync(Guid clientId);
}
