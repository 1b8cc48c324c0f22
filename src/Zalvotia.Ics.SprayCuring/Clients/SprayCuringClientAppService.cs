/*
 * Client service: the shared CRUD from SprayCuringAppService plus a list of every client sorted by
 * Name. The /api/spray-curing/clients endpoint returns that list.
 */
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.EntityFrameworkCore;

namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringClientAppService(SprayCuringDbContext db, IMapper objectMapper)
    : SprayCuringAppService<SprayCuringClient, SprayCuringClientDto, CreateUpdateSprayCuringClientDto>(db, objectMapper), ISprayCuringClientAppService
{
    public Task<ListResultDto<SprayCuringClientDto>> GetListAsync()
    {
        return ListAsync(Db.Clients.OrderBy(x => x.Name));
    }
}
