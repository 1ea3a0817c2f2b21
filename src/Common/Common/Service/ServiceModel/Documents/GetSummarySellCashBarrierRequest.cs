/*
 * Asks for the SellCashBarrier summary over the documents a DocumentsFilter selects.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummarySellCashBarrierRequest : IReturn<GetSummarySellCashBarrierResponse>
{
    public DocumentsFilter Filter { get; set; }

    public GetSummarySellCashBarrierRequest(DocumentsFilter filter)
    {
        Filter = filter;
    }
}
