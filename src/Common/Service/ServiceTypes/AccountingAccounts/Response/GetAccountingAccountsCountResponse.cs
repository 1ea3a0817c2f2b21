/*
 * Count reply that maps a nullable count to a base flag and a plain int Count.
 */
using Common.Service.ServiceHelper;
using System;
using System.Collections.Generic;

namespace Common.Service.ServiceModel.AccountingAccounts.Response
{
    [Serializable]
    public class GetAccountingAccountsCountResponse : ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// Example: 7 gives base(true) and Count 7, while null gives base(false) and Count 0, so
        /// Count alone can't tell a real zero from a missing value.
        /// </summary>
        public GetAccountingAccountsCountResponse(Int32? count):base(count.HasValue)
        {
            this.Count = count.GetValueOrDefault();
        }
        public GetAccountingAccountsCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
