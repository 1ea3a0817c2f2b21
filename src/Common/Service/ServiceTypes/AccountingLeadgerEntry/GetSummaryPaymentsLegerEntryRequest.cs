/*
 * Summary request for payment entries, taking the same PaymentsLeadgerEntryFilter as the payment
 * list and count requests.
 */
using Common.Interface.Filter;
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetSummaryPaymentsLegerEntryRequest : IReturn<GetSummaryPaymentsLegerEntryResponse>
    {
        public PaymentsLeadgerEntryFilter Filter { get; set; }
        public GetSummaryPaymentsLegerEntryRequest(PaymentsLeadgerEntryFilter filter)
        {
            Filter = filter;
        }
    }
}
