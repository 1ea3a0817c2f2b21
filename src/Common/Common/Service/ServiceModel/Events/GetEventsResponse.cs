/*
 * Returns event models together with several integer counters. Success is tied only to the events
 * array being non-null.
 */
namespace Common.Service.ServiceModel.Events;

[Serializable]
public class GetEventsResponse : Service.ServiceHelper.ResponseModel
{
    public Model.EventModel[] EventModels { get; set; }
    public int ActivePromo { get; set; }
    public int ItemsToSend { get; set; }
    public int PromoToSend { get; set; }
    public int PriceToSend { get; set; }
    public int ActiveServer { get; set; }
    public int ErrorServer { get; set; }
    public int ActiveCash { get; set; }
    public int ErrorCash { get; set; }
    public int ActiveBalance { get; set; }
    public int ErrorBalance { get; set; }

    public GetEventsResponse(Model.EventModel[] eventModels) : base(eventModels != null)
    {
        EventModels = eventModels;
    }

    /// <summary>
    /// Only ActivePromo and ItemsToSend can be set through a constructor. PromoToSend, PriceToSend
    /// and the server, cash and balance counters stay 0 until assigned, including when the
    /// one-argument overload is used.
    /// </summary>
    public GetEventsResponse(Model.EventModel[] eventModels, int activePromo, int itemsToSend) : base(eventModels != null)
    {
        EventModels = eventModels;
        ActivePromo = activePromo;
        ItemsToSend = itemsToSend;
    }

    public GetEventsResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
