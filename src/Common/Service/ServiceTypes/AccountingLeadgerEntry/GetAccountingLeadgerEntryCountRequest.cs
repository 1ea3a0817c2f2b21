/*
 * Request for the number of ledger entries matching an AccountingLeadgerEntryFilter, answered by
 * GetAccountingLeadgerEntryCountResponse with a flag and an int.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetAccountingLeadgerEntryCountRequest : IReturn<GetAccountingLeadgerEntryCountResponse>
    {
        public AccountingLeadgerEntryFilter Filter { get; set; }
        public GetAccountingLeadgerEntryCountRequest(AccountingLeadgerEntryFilter filter)
        {
            this.Filter = filter;
        }
    }
}
