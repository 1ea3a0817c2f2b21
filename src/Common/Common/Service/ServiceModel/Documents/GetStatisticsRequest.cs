/*
 * Asks for statistics of one StatisticType, narrowed by a StatisticsFilter and by two nullable
 * dates, so either end of the range may be left unset. The reply is typed to
 * GetStatisticsResponse. All four values are stored exactly as passed.
 */
using Common.Enum;
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetStatisticsRequest : IReturn<GetStatisticsResponse>
{
    public StatisticType StatisticType { get; set; }
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public StatisticsFilter StatisticsFilter { get; set; }

    public GetStatisticsRequest(StatisticType statisticType, DateTime? fromDate, DateTime? toDate,
        StatisticsFilter statisticsFilter)
    {
        StatisticType = statisticType;
        FromDate = fromDate;
        ToDate = toDate;
        StatisticsFilter = statisticsFilter;
    }
}
