/*
 * Asks for every listed document id to be reverted, together with the user making the request. The
 * reply is typed to RevertDocumentsResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class RevertDocumentsRequest : IReturn<RevertDocumentsResponse>
{
    public long[] DocIds { get; set; }
    public string User { get; set; }

    public RevertDocumentsRequest(long[] docIds, string user)
    {
        DocIds = docIds;
        User = user;
    }
}
