/*
 * Asks for the events matching an EventsFilter, typed to GetEventsResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Events;

[Serializable]
public class GetEventsRequest : IReturn<GetEventsResponse>
{
    public EventsFilter Filter { get; set; }

    public GetEventsRequest(EventsFilter filter)
    {
        Filter = filter;
    }
}
