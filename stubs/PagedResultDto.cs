// Stand-in for ABP's paged result DTO (Volo.Abp.Ddd.Application is not served).
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

public class PagedResultDto<T>
{
    public PagedResultDto(long totalCount, IReadOnlyList<T> items)
    {
        TotalCount = totalCount;
        Items = items;
    }

    public long TotalCount { get; }

    public IReadOnlyList<T> Items { get; }
}
