/*
 * Paging base for filters. ItemsPerPage and CurrentPage both start at 0 until set.
 */
using System;
using Common.Interface.Filter;

namespace Common.Model.Filter
{
    [Serializable]
    public class BaseFilter : IFilter
    {
        public int ItemsPerPage { get; set; }
        public int CurrentPage { get; set; }
    }
}
