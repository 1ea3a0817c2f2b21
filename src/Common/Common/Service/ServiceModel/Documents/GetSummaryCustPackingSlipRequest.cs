/*
 * Asks for the customer packing slip summary over the documents a DocumentsFilter selects.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummaryCustPackingSlipRequest : IReturn<GetSummaryCustPackingSlipResponse>
{
    public DocumentsFilter Filter { get; set; }

    public GetSummaryCustPackingSlipRequest(DocumentsFilter filter)
    {
        Filter = filter;
    }
}
