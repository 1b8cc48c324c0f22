/*
 * Base of the entity services. Each subclass supplies only its list queries, passing an IQueryable
 * to ListAsync. Get, create and update map between DTOs and entities with AutoMapper and save
 * through the shared context.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.EntityFrameworkCore;

namespace Zalvotia.Ics.SprayCuring.Clients;

/// <summary>
/// Get, create and update of one entity type over EF Core, shared by the module's app services.
/// </summary>
public abstract class SprayCuringAppService<TEntity, TDto, TCreateUpdateDto>(SprayCuringDbContext db, IMapper objectMapper)
    where TEntity : class
{
    protected SprayCuringDbContext Db { get; } = db;

    protected IMapper ObjectMapper { get; } = objectMapper;

    public async Task<TDto> GetAsync(Guid id)
    {
        return ObjectMapper.Map<TDto>(await FindAsync(id));
    }

    public async Task<TDto> CreateAsync(TCreateUpdateDto input)
    {
        var entity = ObjectMapper.Map<TEntity>(input);
        // On Add, EF Core generates the Guid key for the still-empty Id, so the returned DTO
        // carries the new Id.
        Db.Add(entity);
        await Db.SaveChangesAsync();
        return ObjectMapper.Map<TDto>(entity);
    }

    public async Task<TDto> UpdateAsync(Guid id, TCreateUpdateDto input)
    {
        // Maps the input onto the tracked entity in place. Change tracking sees the new values,
        // and SaveChangesAsync writes them.
        var entity = ObjectMapper.Map(input, await FindAsync(id));
        await Db.SaveChangesAsync();
        return ObjectMapper.Map<TDto>(entity);
    }

    protected async Task<ListResultDto<TDto>> ListAsync(IQueryable<TEntity> query)
    {
        return new ListResultDto<TDto> { Items = ObjectMapper.Map<List<TDto>>(await query.ToListAsync()) };
    }

    private async Task<TEntity> FindAsync(Guid id)
    {
        // A missing row becomes KeyNotFoundException instead of null, for get and update alike.
        return await Db.FindAsync<TEntity>(id) ?? throw new KeyNotFoundException($"There is no {typeof(TEntity).Name} with id {id}.");
    }
}
