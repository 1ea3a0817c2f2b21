/*
 * Reply that lists scheduled executions.
 */
using Common.Model;

namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class GetScheduledExecutionsResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public ScheduledExecutionModel[] Models { get; set; }
        /// <summary>
        /// Null gives the base false. An empty array gives true with no entries, so an empty list
        /// is not reported as a failure.
        /// </summary>
        public GetScheduledExecutionsResponse(ScheduledExecutionModel[] models) : base(models != null)
        {
            Models = models;
        }

        public GetScheduledExecutionsResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
