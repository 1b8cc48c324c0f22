/*
 * Client read model: the create and update fields plus the stored Id.
 */
namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class SprayCuringClientDto : CreateUpdateSprayCuringClientDto
{
    public Guid Id { get; set; }
}
