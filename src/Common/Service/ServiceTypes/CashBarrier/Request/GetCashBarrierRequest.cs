/*
 * Request for the cash barriers matching a filter; unlike the other requests here, its property is
 * named CashBarrierFilter rather than Filter.
 */
using Common.Interface.Filter;
using Common.Model.Filter;
using Common.Service.ServiceModel.CashBarrier.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashBarrier.Request
{
    [Serializable]
    public class GetCashBarrierRequest : IReturn<GetCashBarrierResponse>
    {
        public CashBarrierFilter CashBarrierFilter { get; set; }
        public GetCashBarrierRequest(CashBarrierFilter cashBarrierFilter)
        {
            CashBarrierFilter = cashBarrierFilter;
        }
    }
}
