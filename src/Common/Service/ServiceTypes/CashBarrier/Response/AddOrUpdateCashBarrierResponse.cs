/*
 * Reply to an add-or-update of a cash barrier, holding the resulting model or an exception and
 * code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashBarrier.Response
{
    [Serializable]
    public class AddOrUpdateCashBarrierResponse : ResponseModel
    {
        public CashBarrierModel CashBarrierModel { get; set; }

        /// <summary>
        /// The base gets true only when a model is supplied; null gives false and leaves the
        /// property null.
        /// </summary>
        public AddOrUpdateCashBarrierResponse(CashBarrierModel cashBarrierModel) : base(cashBarrierModel != null)
        {
            this.CashBarrierModel = cashBarrierModel;
        }

        public AddOrUpdateCashBarrierResponse(Exception ex, int code) : base(ex, code) { }
    }
}
