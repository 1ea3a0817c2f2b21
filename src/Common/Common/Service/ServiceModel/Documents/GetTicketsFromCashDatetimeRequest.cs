/*
 * Asks for tickets by date and cash id, typed to GetTicketsFromCashDatetimeResponse. CustomerID is
 * nullable, so a request can be made without naming any customer.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetTicketsFromCashDatetimeRequest : IReturn<GetTicketsFromCashDatetimeResponse>
{
    public DateTime Date { get; set; }
    public long CashId { get; set; }
    public long? CustomerID { get; set; }

    public GetTicketsFromCashDatetimeRequest(DateTime date, long cashId, long? customerID)
    {
        Date = date;
        CashId = cashId;
        CustomerID = customerID;
    }
}
