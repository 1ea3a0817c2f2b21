/*
 * Request passing a PaymentsLeadgerEntryFilter to the payment ledger query, answered by
 * GetPaymentLeadgerEntryResponse with an array of payment entries.
 */
using Common.Interface.Filter;
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetPaymentLeadgerEntryRequest : IReturn<GetPaymentLeadgerEntryResponse>
    {
        public PaymentsLeadgerEntryFilter Filter { get; set; }
        public GetPaymentLeadgerEntryRequest(PaymentsLeadgerEntryFilter filter)
        {
            Filter = filter;
        }
    }
}
