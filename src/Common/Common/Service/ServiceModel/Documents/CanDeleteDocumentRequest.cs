/*
 * Request naming one document by id, tied through ServiceStack's IReturn so typed clients get back
 * a CanDeleteDocumentResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class CanDeleteDocumentRequest : IReturn<CanDeleteDocumentResponse>
{
    public long DocId { get; set; }

    public CanDeleteDocumentRequest(long docId)
    {
        DocId = docId;
    }
}
