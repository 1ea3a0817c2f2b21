/*
 * Request naming one document by id, typed to ReSendSellToCediResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class ReSendSellToCediRequest : IReturn<ReSendSellToCediResponse>
{
    public long DocumentID { get; set; }

    public ReSendSellToCediRequest(long documentID)
    {
        DocumentID = documentID;
    }
}
