/*
 * Daily-closing reply with no payload, passing only the bool outcome or the exception and code to
 * the base.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class DailyClosingResponse : ResponseModel
    {
        public DailyClosingResponse(bool res) : base(res) { }
        public DailyClosingResponse(Exception ex, int code) : base(ex, code) { }
    }
}
