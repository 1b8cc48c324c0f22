/*
 * Rule read model: the create and update fields plus the stored Id.
 */
namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class SprayCuringClientRuleDto : CreateUpdateSprayCuringClientRuleDto
{
    public Guid Id { get; set; }
}
