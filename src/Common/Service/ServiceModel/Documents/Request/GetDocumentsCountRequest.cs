/*
 * Asks for the number of documents a DocumentsFilter selects, typed to the
 * GetDocumentsCountResponse in the Response namespace.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents.Request;

[Serializable]
public class GetDocumentsCountRequest : IReturn<ServiceModel.Documents.Response.GetDocumentsCountResponse>
{
    public DocumentsFilter Filter { get; set; }

    public GetDocumentsCountRequest(DocumentsFilter filter)
    {
        Filter = filter;
    }
}
