/*
 * Reply listing cash barrier models, or carrying an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashBarrier.Response
{
    [Serializable]
    public class GetCashBarrierResponse : ResponseModel
    {
        public CashBarrierModel[] CashBarrierModels { get; set; }
        /// <summary>
        /// Any non-null array, even an empty one, gives the base true; null gives false with the
        /// property left null.
        /// </summary>
        public GetCashBarrierResponse(CashBarrierModel[] cashBarrierModels) : base(cashBarrierModels != null)
        {
            CashBarrierModels = cashBarrierModels;
        }
        public GetCashBarrierResponse(Exception ex, int code) : base(ex, code) { }
    }
}
