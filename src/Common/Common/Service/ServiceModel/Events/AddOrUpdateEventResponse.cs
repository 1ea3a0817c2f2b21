/*
 * Returns the saved event model. The base receives true only when the model is non-null, otherwise
 * it reports failure without an exception.
 */
namespace Common.Service.ServiceModel.Events;

[Serializable]
public class AddOrUpdateEventResponse : Service.ServiceHelper.ResponseModel
{
    public Model.EventModel EventModel { get; set; }

    public AddOrUpdateEventResponse(Model.EventModel eventModel) : base(eventModel != null)
    {
        EventModel = eventModel;
    }

    public AddOrUpdateEventResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
