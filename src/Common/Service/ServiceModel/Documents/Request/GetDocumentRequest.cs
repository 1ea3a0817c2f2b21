/*
 * Asks for one document by id, typed to GetDocumentResponse. WithLines is a flag carried
 * unchanged, and the class implements IGetDocumentRequest.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;

namespace Common.Service.ServiceModel.Documents.Request;

[Serializable]
public class GetDocumentRequest : IReturn<Response.GetDocumentResponse>, IGetDocumentRequest
{
    public long DocumentId { get; set; }
    public bool WithLines { get; set; }

    public GetDocumentRequest(long documentId, bool withLines)
    {
        DocumentId = documentId;
        WithLines = withLines;
    }
}
