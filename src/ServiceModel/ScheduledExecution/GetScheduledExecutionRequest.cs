/*
 * Request for one scheduled execution by numeric ID, answered with GetScheduledExecutionResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class GetScheduledExecutionRequest : IReturn<GetScheduledExecutionResponse>
    {
        public long ID { get; set; }

        public GetScheduledExecutionRequest(long id)
        {
            ID = id;
        }
    }
}
