/*
 * Shared get, create and update by Guid. For an unknown id, SprayCuringAppService throws
 * KeyNotFoundException.
 */
namespace Zalvotia.Ics.SprayCuring.Clients;

public interface ISprayCuringCrudAppService<TDto, TCreateUpdateDto>
{
    Task<TDto> GetAsync(Guid id);

    Task<TDto> CreateAsync(TCreateUpdateDto input);

    Task<TDto> UpdateAsync(Guid id, TCreateUpdateDto input);
}
