/*
 * Asks for the supplier packing slip summary over the documents a DocumentsFilter selects.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummarySuppPackingSlipRequest : IReturn<GetSummarySuppPackingSlipResponse>
{
    public DocumentsFilter Filter { get; set; }

    public GetSummarySuppPackingSlipRequest(DocumentsFilter filter)
    {
        Filter = filter;
    }
}
