/*
 * Ledger-entry count reply mapping a nullable count to a base flag and an int.
 */
using Common.Service.ServiceHelper;
using System;
using System.Collections.Generic;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetAccountingLeadgerEntryCountResponse : ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// Example: 12 gives base(true) and Count 12, while null gives base(false) and Count 0, the
        /// same as a genuine zero.
        /// </summary>
        public GetAccountingLeadgerEntryCountResponse(Int32? count):base(count.HasValue)
        {
            this.Count = count.GetValueOrDefault();
        }
        public GetAccountingLeadgerEntryCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
