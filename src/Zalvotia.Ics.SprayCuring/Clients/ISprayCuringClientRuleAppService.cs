using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;

namespace Zalvotia.Ics.SprayCuring.Clients;

public interface ISprayCuringClientRuleAppService : ISprayCuringCrudAppService<SprayCuringClientRuleDto, CreateUpdateSprayCuringClientRuleDto>
{
    Task<ListResultDto<SprayCuringClientRuleDto>> GetAllListAsync(Guid clientId);

    /// <summary>
    /// Saves each rule onto the client's rule of exactly the same temperature, or adds it when there is none.
    /// </summary>
    Task SaveByTemperatureAsync(IEnumerable<CreateUpdateSprayCuringClientRuleDto> rules);
}
