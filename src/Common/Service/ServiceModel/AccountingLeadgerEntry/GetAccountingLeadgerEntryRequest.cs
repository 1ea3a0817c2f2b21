/*
 * Serializable request passing an AccountingLeadgerEntryFilter to the ledger-entry query; the
 * filter is stored as given, null included, and the typed reply is
 * GetAccountingLeadgerEntryResponse.
 */
using Common.Interface.Filter;
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetAccountingLeadgerEntryRequest : IReturn<GetAccountingLeadgerEntryResponse>
    {
        public AccountingLeadgerEntryFilter Filter { get; set; }
        public GetAccountingLeadgerEntryRequest(AccountingLeadgerEntryFilter filter)
        {
            Filter = filter;
        }
    }
}
