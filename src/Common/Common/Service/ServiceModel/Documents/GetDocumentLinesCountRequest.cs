/*
 * Asks for the number of document lines that match a DocumentLinesFilter, typed to
 * GetDocumentLinesCountResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDocumentLinesCountRequest : IReturn<GetDocumentLinesCountResponse>
{
    public DocumentLinesFilter Filter { get; set; }

    public GetDocumentLinesCountRequest(DocumentLinesFilter filter)
    {
        Filter = filter;
    }
}
