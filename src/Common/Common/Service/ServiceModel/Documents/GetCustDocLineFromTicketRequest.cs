/*
 * Identifies a ticket by date, cash code and ticket number, along with the requesting user and a
 * NotaCredito flag. It asks for customer document lines, which come back as a
 * GetCustDocLineFromTicketResponse. Every value is stored exactly as passed.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetCustDocLineFromTicketRequest : IReturn<GetCustDocLineFromTicketResponse>
{
    public DateTime Date { get; set; }
    public int CashCode { get; set; }
    public string TicketNo { get; set; }
    public string User { get; set; }
    public bool NotaCredito { get; set; }

    public GetCustDocLineFromTicketRequest(DateTime date, int cashCode, string ticketNo, string user, bool notaCredito)
    {
        Date = date;
        CashCode = cashCode;
        TicketNo = ticketNo;
        User = user;
        NotaCredito = notaCredito;
    }
}
