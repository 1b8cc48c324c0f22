/*
 * Node contract: the shared get, create and update, plus all nodes of one client. The
 * implementation orders them by Order.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public interface ISprayCuringClientNodeAppService : ISprayCuringCrudAppService<SprayCuringClientNodeDto, CreateUpdateSprayCuringClientNodeDto>
{
    Task<ListResultDto<SprayCuringClientNodeDto>> GetAllListAsync(Guid clientId);
}
