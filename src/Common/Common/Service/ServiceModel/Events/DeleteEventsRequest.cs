/*
 * Asks for every listed event id to be deleted, typed to DeleteEventsResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Events;

[Serializable]
public class DeleteEventsRequest : IReturn<DeleteEventsResponse>
{
    public long[] EventIDs { get; set; }

    public DeleteEventsRequest(long[] eventIDs)
    {
        EventIDs = eventIDs;
    }
}
