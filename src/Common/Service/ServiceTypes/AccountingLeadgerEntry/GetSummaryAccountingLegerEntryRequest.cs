/*
 * Summary request that takes the same AccountingLeadgerEntryFilter as the ledger list and count
 * requests and is answered by GetSummaryAccountingLegerEntryResponse.
 */
using Common.Interface.Filter;
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetSummaryAccountingLegerEntryRequest : IReturn<GetSummaryAccountingLegerEntryResponse>
    {
        public AccountingLeadgerEntryFilter Filter { get; set; }
        public GetSummaryAccountingLegerEntryRequest(AccountingLeadgerEntryFilter filter)
        {
            Filter = filter;
        }
    }
}
