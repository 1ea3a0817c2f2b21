/*
 * Request naming one ticket document by id, typed to GetSellCashTicketResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSellCashTicketRequest : IReturn<GetSellCashTicketResponse>
{
    public long DocumentTicketId { get; set; }

    public GetSellCashTicketRequest(long documentTicketId)
    {
        DocumentTicketId = documentTicketId;
    }
}
