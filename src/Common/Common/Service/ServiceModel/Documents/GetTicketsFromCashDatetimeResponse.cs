/*
 * Returns ticket identifiers as strings. The base receives true only when the array is non-null,
 * so an empty array still counts as success.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetTicketsFromCashDatetimeResponse : Service.ServiceHelper.ResponseModel
{
    public string[] Tickets { get; set; }

    public GetTicketsFromCashDatetimeResponse(string[] tickets) : base(tickets != null)
    {
        Tickets = tickets;
    }

    public GetTicketsFromCashDatetimeResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
