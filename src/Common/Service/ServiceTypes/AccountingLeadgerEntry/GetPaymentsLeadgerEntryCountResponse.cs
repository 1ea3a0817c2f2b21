/*
 * Payment-entry count reply mapping a nullable count to a base flag and an int.
 */
using Common.Service.ServiceHelper;
using System;
using System.Collections.Generic;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetPaymentsLeadgerEntryCountResponse : ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// Example: 3 gives base(true) and Count 3, while null gives base(false) and Count 0, so
        /// read the flag before trusting a zero.
        /// </summary>
        public GetPaymentsLeadgerEntryCountResponse(Int32? count) : base(count.HasValue)
        {
            this.Count = count.GetValueOrDefault();
        }
        public GetPaymentsLeadgerEntryCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
