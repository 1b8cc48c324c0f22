/*
 * Client contract: the shared get, create and update, plus a list of all clients. The
 * implementation sorts that list by Name.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public interface ISprayCuringClientAppService : ISprayCuringCrudAppService<SprayCuringClientDto, CreateUpdateSprayCuringClientDto>
{
    Task<ListResultDto<SprayCuringClientDto>> GetListAsync();
}
