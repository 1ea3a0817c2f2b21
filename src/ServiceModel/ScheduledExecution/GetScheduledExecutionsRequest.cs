/*
 * Request for the scheduled executions that match a ScheduledExecutionFilter, answered with an
 * array in GetScheduledExecutionsResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class GetScheduledExecutionsRequest : IReturn<GetScheduledExecutionsResponse>
    {
        public ScheduledExecutionFilter Filter { get; set; }

        public GetScheduledExecutionsRequest(ScheduledExecutionFilter filter)
        {
            Filter = filter;
        }
    }
}
