/*
 * Node service: the shared CRUD plus all nodes of one client, sorted by Order ascending. A client
 * with no nodes gives an empty list, not an error.
 */
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.EntityFrameworkCore;

namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringClientNodeAppService(SprayCuringDbContext db, IMapper objectMapper)
    : SprayCuringAppService<SprayCuringClientNode, SprayCuringClientNodeDto, CreateUpdateSprayCuringClientNodeDto>(db, objectMapper), ISprayCuringClientNodeAppService
{
    public Task<ListResultDto<SprayCuringClientNodeDto>> GetAllListAsync(Guid clientId)
    {
        return ListAsync(Db.ClientNodes.Where(x => x.ClientId == clientId).OrderBy(x => x.Order));
    }
}
