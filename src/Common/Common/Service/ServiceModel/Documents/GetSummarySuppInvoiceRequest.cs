/*
 * Asks for the supplier invoice summary over the documents a DocumentsFilter selects.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummarySuppInvoiceRequest : IReturn<GetSummarySuppInvoiceResponse>
{
    public DocumentsFilter Filter { get; set; }

    public GetSummarySuppInvoiceRequest(DocumentsFilter filter)
    {
        Filter = filter;
    }
}
