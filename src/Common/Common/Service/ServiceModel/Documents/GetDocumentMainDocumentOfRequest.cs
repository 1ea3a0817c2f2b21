/*
 * Looks up a document starting from a slave document id, typed to
 * GetDocumentMainDocumentOfResponse. The WithLine flag is carried to the service unchanged.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDocumentMainDocumentOfRequest : IReturn<GetDocumentMainDocumentOfResponse>
{
    public long SlaveDocId { get; set; }
    public bool WithLine { get; set; }

    public GetDocumentMainDocumentOfRequest(long slaveDocId, bool withLine)
    {
        SlaveDocId = slaveDocId;
        WithLine = withLine;
    }
}
