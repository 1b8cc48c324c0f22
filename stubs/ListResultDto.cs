// Stand-in for the ABP framework: the list that an application service returns.
namespace Volo.Abp.Application.Dtos;

public class ListResultDto<T>
{
    public IReadOnlyList<T> Items { get; set; }
}
