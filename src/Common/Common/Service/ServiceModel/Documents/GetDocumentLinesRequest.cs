/*
 * Asks for the document lines matching a DocumentLinesFilter, typed to GetDocumentLinesResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDocumentLinesRequest : IReturn<GetDocumentLinesResponse>
{
    public DocumentLinesFilter Filter { get; set; }

    public GetDocumentLinesRequest(DocumentLinesFilter filter)
    {
        Filter = filter;
    }
}
