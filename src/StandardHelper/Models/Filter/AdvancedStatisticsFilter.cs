/*
 * Serializable filter type that adds no members to BaseFilter.
 */
using System;
using Common.Model.Filter;

namespace StandardHelper.Models.Filter
{
    [Serializable]
    public class AdvancedStatisticsFilter : BaseFilter
    {
    }
}
