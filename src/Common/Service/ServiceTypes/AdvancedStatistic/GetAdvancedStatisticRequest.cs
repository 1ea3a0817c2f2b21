/*
 * Request carrying an AdvancedStatisticsFilter from StandardHelper.Models.Filter, answered by
 * GetAdvancedStatisticResponse with an array of statistics.
 */
using ServiceStack;
using StandardHelper.Models.Filter;
using System;

namespace Common.Service.ServiceModel.AdvancedStatistic
{
    [Serializable]
    public class GetAdvancedStatisticRequest : IReturn<GetAdvancedStatisticResponse>
    {
        public AdvancedStatisticsFilter Filter { get; set; }
        public GetAdvancedStatisticRequest(AdvancedStatisticsFilter filter)
        {
            Filter = filter;
        }
    }
}
