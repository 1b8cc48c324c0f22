/*
 * Auto-time contract: only create and a filtered list, with none of the get or update that the
 * other services inherit.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public interface ISprayCuringClientAutoTimeAppService
{
    Task<SprayCuringClientAutoTimeDto> CreateAsync(CreateSprayCuringClientAutoTimeDto input);

    Task<ListResultDto<SprayCuringClientAutoTimeDto>> GetListAsync(SprayCuringClientAutoTimeFilterDto filter);
}
