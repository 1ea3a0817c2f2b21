/*
 * Returns a ticket as a header line plus its lines. Success depends only on the header being
 * non-null. TicketLines may therefore be null or empty even when the base reports success, so
 * readers must check it separately.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSellCashTicketResponse : Service.ServiceHelper.ResponseModel
{
    public Model.DocumentLinesModel TicketHeader { get; set; }
    public Model.DocumentLinesModel[] TicketLines { get; set; }

    public GetSellCashTicketResponse(Model.DocumentLinesModel ticketHeader, Model.DocumentLinesModel[] ticketLines) : base(
        ticketHeader != null)
    {
        TicketHeader = ticketHeader;
        TicketLines = ticketLines;
    }

    public GetSellCashTicketResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
