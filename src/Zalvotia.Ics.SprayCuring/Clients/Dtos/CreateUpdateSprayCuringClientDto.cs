/*
 * Client fields posted on create or update, and inherited by SprayCuringClientDto.
 */
namespace Zalvotia.Ics.SprayCuring.Clients.Dtos;

public class CreateUpdateSprayCuringClientDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public string Remark { get; set; }
}
