/*
 * Request for how many scheduled executions match a ScheduledExecutionFilter. It is answered with
 * a count, not rows.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class GetScheduledExecutionsCountRequest : IReturn<GetScheduledExecutionsCountResponse>
    {
        public ScheduledExecutionFilter Filter { get; set; }

        public GetScheduledExecutionsCountRequest(ScheduledExecutionFilter filter)
        {
            Filter = filter; 
        }
    }
}
