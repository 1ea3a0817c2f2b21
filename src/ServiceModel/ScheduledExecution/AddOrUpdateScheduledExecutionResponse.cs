/*
 * Reply to a scheduled execution add or update, holding the resulting model.
 */
using Common.Model;

namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class AddOrUpdateScheduledExecutionResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public ScheduledExecutionModel Model { get; set; }

        /// <summary>
        /// A null model gives the base false. The exception constructor leaves Model null.
        /// </summary>
        public AddOrUpdateScheduledExecutionResponse(ScheduledExecutionModel model) : base(model != null)
        {
            Model = model;
        }

        public AddOrUpdateScheduledExecutionResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
