/*
 * Request naming one document by id, typed to GetDocumentXmlResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDocumentXmlRequest : IReturn<GetDocumentXmlResponse>
{
    public long DocumentID { get; set; }

    public GetDocumentXmlRequest(long documentID)
    {
        DocumentID = documentID;
    }
}
