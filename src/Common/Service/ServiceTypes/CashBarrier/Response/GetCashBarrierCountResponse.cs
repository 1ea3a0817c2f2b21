/*
 * Cash barrier count reply mapping a nullable count to a base flag and an int.
 */
using Common.Service.ServiceHelper;
using System;
using System.Collections.Generic;

namespace Common.Service.ServiceModel.CashBarrier.Response
{
    [Serializable]
    public class GetCashBarrierCountResponse : ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// Example: 4 gives base(true) and Count 4, while null gives base(false) and Count 0.
        /// </summary>
        public GetCashBarrierCountResponse(Int32? count) : base(count.HasValue)
        {
            this.Count = count.GetValueOrDefault();
        }
        public GetCashBarrierCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
