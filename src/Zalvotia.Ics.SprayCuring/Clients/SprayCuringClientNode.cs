/*
 * Node entity belonging to a client through ClientId; Order sets its position in the list.
 */
namespace Zalvotia.Ics.SprayCuring.Clients;

public class SprayCuringClientNode
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public int Order { get; set; }
    public string Remark { get; set; }
}
