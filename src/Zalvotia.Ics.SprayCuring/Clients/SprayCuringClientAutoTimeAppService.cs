/*
 * Auto-time service. Create comes from SprayCuringAppService, and GetListAsync narrows the rows by
 * whichever filter fields are filled. A row is returned only when every filled field matches it
 * exactly.
 */
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SprayCuring.Clients.Dtos;
using Zalvotia.Ics.SprayCuring.EntityFrameworkCore;

namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringClientAutoTimeAppService(SprayCuringDbContext db, IMapper objectMapper)
    : SprayCuringAppService<SprayCuringClientAutoTime, SprayCuringClientAutoTimeDto, CreateSprayCuringClientAutoTimeDto>(db, objectMapper), ISprayCuringClientAutoTimeAppService
{
    /// <summary>
    /// A blank (null) field of the filter filters nothing.
    /// </summary>
    public Task<ListResultDto<SprayCuringClientAutoTimeDto>> GetListAsync(SprayCuringClientAutoTimeFilterDto filter)
    {
        // Each clause is true when its filter field is null, so only filled fields narrow the
        // query. Example: with ClientId a and WorkTime1 1, the result keeps only a's rows whose
        // WorkTime1 is exactly 1, and an a row with WorkTime1 2 is dropped. Doubles are compared
        // by equality, and no OrderBy is applied.
        return ListAsync(Db.ClientAutoTimes.Where(x =>
            (filter.ClientId == null || x.ClientId == filter.ClientId) &&
            (filter.WorkTime1 == null || x.WorkTime1 == filter.WorkTime1) &&
            (filter.WaitTime1 == null || x.WaitTime1 == filter.WaitTime1) &&
            (filter.WorkTime2 == null || x.WorkTime2 == filter.WorkTime2) &&
            (filter.WaitTime2 == null || x.WaitTime2 == filter.WaitTime2) &&
            (filter.WorkTime3 == null || x.WorkTime3 == filter.WorkTime3) &&
            (filter.WaitTime3 == null || x.WaitTime3 == filter.WaitTime3) &&
            (filter.WorkTime4 == null || x.WorkTime4 == filter.WorkTime4) &&
            (filter.WaitTime4 == null || x.WaitTime4 == filter.WaitTime4) &&
            (filter.WorkTime5 == null || x.WorkTime5 == filter.WorkTime5) &&
            (filter.WaitTime5 == null || x.WaitTime5 == filter.WaitTime5)));
    }
}
