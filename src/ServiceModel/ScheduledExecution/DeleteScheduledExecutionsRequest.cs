/*
 * Request that holds the scheduled execution models to delete in one call. The reply carries only
 * a flag.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class DeleteScheduledExecutionsRequest : IReturn<DeleteScheduledExecutionsResponse>
    {
        public ScheduledExecutionModel[] Models { get; set; }

        public DeleteScheduledExecutionsRequest(ScheduledExecutionModel[] models)
        {
            Models = models;
        }
    }
}
