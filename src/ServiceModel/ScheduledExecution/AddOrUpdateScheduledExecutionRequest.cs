/*
 * Request that carries one scheduled execution model to add or update, answered with
 * AddOrUpdateScheduledExecutionResponse.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class AddOrUpdateScheduledExecutionRequest : IReturn<AddOrUpdateScheduledExecutionResponse>
    {
        public ScheduledExecutionModel Model { get; set; }

        public AddOrUpdateScheduledExecutionRequest(ScheduledExecutionModel model)
        {
            Model = model;
        }
    }
}
