/*
 * Delete reply with no payload, passing the base only the bool outcome or the exception and code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashBarrier.Response
{
    [Serializable]
    public class DeleteCashBarriersResponse : ResponseModel
    {
        public DeleteCashBarriersResponse(bool res) : base(res) { }
        public DeleteCashBarriersResponse(Exception ex, int code) : base(ex, code) { }
    }
}
