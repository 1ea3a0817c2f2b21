/*
 * Carries one event model to insert or update, typed to AddOrUpdateEventResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Events;

[Serializable]
public class AddOrUpdateEventRequest : IReturn<AddOrUpdateEventResponse>
{
    public Model.EventModel EventModel { get; set; }

    public AddOrUpdateEventRequest(Model.EventModel eventModel)
    {
        EventModel = eventModel;
    }
}
