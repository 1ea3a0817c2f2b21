/*
 * Request naming one document by id, tied through IReturn so typed clients get back a
 * CheckCostsDocumentResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class CheckCostsDocumentRequest : IReturn<CheckCostsDocumentResponse>
{
    public long DocId { get; set; }

    public CheckCostsDocumentRequest(long docId)
    {
        DocId = docId;
    }
}
