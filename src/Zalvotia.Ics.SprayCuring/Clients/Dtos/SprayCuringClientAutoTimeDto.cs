/*
 * Auto-time read model: the create fields plus the stored Id.
 */
namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class SprayCuringClientAutoTimeDto : CreateSprayCuringClientAutoTimeDto
{
    public Guid Id { get; set; }
}
