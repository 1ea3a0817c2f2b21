/*
 * Re-import reply with no payload; only the bool outcome or the exception and code reach the base.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class ReImportDailySellResponse : ResponseModel
    {
        public ReImportDailySellResponse(bool res) : base(res) { }
        public ReImportDailySellResponse(Exception ex, int code) : base(ex, code) { }
    }
}
