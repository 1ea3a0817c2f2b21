/*
 * Delete request carrying an array of cash barrier models, so several go in one call; the array is
 * stored as passed, null included.
 */
using Common.Model;
using Common.Service.ServiceModel.CashBarrier.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashBarrier.Request
{
    [Serializable]
    public class DeleteCashBarriersRequest : IReturn<DeleteCashBarriersResponse>
    {
        public CashBarrierModel[] CashBarrierModels { get; set; }
        public DeleteCashBarriersRequest(CashBarrierModel[] cashBarrierModels)
        {
            CashBarrierModels = cashBarrierModels;
        }
    }
}
