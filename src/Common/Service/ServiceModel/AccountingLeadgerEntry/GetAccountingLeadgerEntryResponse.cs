/*
 * Reply carrying ledger entry models, built either from a result array or from an exception with a
 * code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetAccountingLeadgerEntryResponse : ResponseModel
    {
        public AccountingLeadgerEntryModel[] AccountingLeadgerEntryModels { get; set; }
        /// <summary>
        /// The base gets true whenever the array is non-null, so an empty array counts as true and
        /// only null gives false.
        /// </summary>
        public GetAccountingLeadgerEntryResponse(AccountingLeadgerEntryModel[] accountingLeadgerEntryModels) : base(accountingLeadgerEntryModels != null)
        {
            AccountingLeadgerEntryModels = accountingLeadgerEntryModels;
        }
        public GetAccountingLeadgerEntryResponse(Exception ex, int code) : base(ex, code) { }
    }
}
