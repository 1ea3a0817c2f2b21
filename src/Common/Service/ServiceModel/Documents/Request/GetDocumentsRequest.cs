/*
 * Asks for the documents a DocumentsFilter selects, typed to GetDocumentsResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents.Request;

[Serializable]
public class GetDocumentsRequest : IReturn<Response.GetDocumentsResponse>
{
    public DocumentsFilter Filter { get; set; }

    public GetDocumentsRequest(DocumentsFilter filter)
    {
        Filter = filter;
    }
}
