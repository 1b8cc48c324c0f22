/*
 * Rule service: the shared CRUD and a per-client list sorted by Temperature.
 * SaveByTemperatureAsync updates or inserts several rules and writes them all in one save.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.EntityFrameworkCore;

namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringClientRuleAppService(SprayCuringDbContext db, IMapper objectMapper)
    : SprayCuringAppService<SprayCuringClientRule, SprayCuringClientRuleDto, CreateUpdateSprayCuringClientRuleDto>(db, objectMapper), ISprayCuringClientRuleAppService
{
    public Task<ListResultDto<SprayCuringClientRuleDto>> GetAllListAsync(Guid clientId)
    {
        return ListAsync(Db.ClientRules.Where(x => x.ClientId == clientId).OrderBy(x => x.Temperature));
    }

    public async Task SaveByTemperatureAsync(IEnumerable<CreateUpdateSprayCuringClientRuleDto> rules)
    {
        foreach (var input in rules)
        {
            // Matching uses the client and the exact temperature. With a stored rule at 18.5, an
            // input at 18 adds a new row and leaves the 18.5 rule untouched.
            var rule = await Db.ClientRules.FirstOrDefaultAsync(x => x.ClientId == input.ClientId && x.Temperature == input.Temperature);
            if (rule == null)
            {
                Db.Add(rule = new SprayCuringClientRule());
            }
            // The input is copied onto the found or new rule, overwriting all four mapped fields.
            ObjectMapper.Map(input, rule);
        }
        // All inserts and updates of the batch are written by this single SaveChangesAsync.
        await Db.SaveChangesAsync();
    }
}
