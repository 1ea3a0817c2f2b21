/*
 * Reply to a single scheduled execution lookup. A null model gives the base false and leaves Model
 * null.
 */
using Common.Model;

namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class GetScheduledExecutionResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public ScheduledExecutionModel Model { get; set; }

        public GetScheduledExecutionResponse(ScheduledExecutionModel model) : base(model != null)
        {
            Model = model;
        }

        public GetScheduledExecutionResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
