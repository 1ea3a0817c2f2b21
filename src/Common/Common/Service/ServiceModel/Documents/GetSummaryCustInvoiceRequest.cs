/*
 * Asks for the customer invoice summary over the documents a DocumentsFilter selects.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummaryCustInvoiceRequest : IReturn<GetSummaryCustInvoiceResponse>
{
    public DocumentsFilter Filter { get; set; }

    public GetSummaryCustInvoiceRequest(DocumentsFilter filter)
    {
        Filter = filter;
    }
}
