/*
 * Request for the number of cash barriers matching a CashBarrierFilter, answered by
 * GetCashBarrierCountResponse with a flag and an int.
 */
using Common.Interface.Filter;
using Common.Model.Filter;
using Common.Service.ServiceModel.CashBarrier.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashBarrier.Request
{
    [Serializable]
    public class GetCashBarrierCountRequest : IReturn<GetCashBarrierCountResponse>
    {
        public CashBarrierFilter Filter { get; set; }
        public GetCashBarrierCountRequest(CashBarrierFilter filter)
        {
            this.Filter = filter;
        }
    }
}
