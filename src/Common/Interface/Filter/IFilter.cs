/*
 * Paging contract for filters: page size and current page number.
 */
namespace Common.Interface.Filter
{
    public interface IFilter
    {
        int ItemsPerPage { get; set; }
        int CurrentPage { get; set; }
    }
}
