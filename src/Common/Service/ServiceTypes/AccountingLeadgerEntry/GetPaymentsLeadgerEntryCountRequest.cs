/*
 * Request for the number of payment ledger entries matching a PaymentsLeadgerEntryFilter, answered
 * by GetPaymentsLeadgerEntryCountResponse.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetPaymentsLeadgerEntryCountRequest : IReturn<GetPaymentsLeadgerEntryCountResponse>
    {
        public PaymentsLeadgerEntryFilter Filter { get; set; }
        public GetPaymentsLeadgerEntryCountRequest(PaymentsLeadgerEntryFilter filter)
        {
            this.Filter = filter;
        }
    }
}
