/*
 * Asks for every listed document id to be deleted, typed to DeleteDocumentsResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents.Request;

[Serializable]
public class DeleteDocumentsRequest : IReturn<Response.DeleteDocumentsResponse>
{
    public long[] DocumentIds { get; set; }

    public DeleteDocumentsRequest(long[] documentIds)
    {
        DocumentIds = documentIds;
    }
}
