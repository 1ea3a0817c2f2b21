/*
 * Request carrying one cash barrier model to add or update; the reply,
 * AddOrUpdateCashBarrierResponse, returns the resulting model or a failure.
 */
using Common.Model;
using Common.Service.ServiceModel.CashBarrier.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashBarrier.Request
{
    [Serializable]
    public class AddOrUpdateCashBarrierRequest : IReturn<AddOrUpdateCashBarrierResponse>
    {
        public CashBarrierModel CashBarrierModel { get; set; }

        public AddOrUpdateCashBarrierRequest(CashBarrierModel cashBarrierModel)
        {
            this.CashBarrierModel = cashBarrierModel;
        }
    }
}
