/*
 * Node read model: the create and update fields plus the stored Id.
 */
namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class SprayCuringClientNodeDto : CreateUpdateSprayCuringClientNodeDto
{
    public Guid Id { get; set; }
}
