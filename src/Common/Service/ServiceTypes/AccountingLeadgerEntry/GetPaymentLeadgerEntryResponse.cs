/*
 * Reply carrying payment ledger entry models, or an exception and code through the second
 * constructor.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetPaymentLeadgerEntryResponse : ResponseModel
    {
        public PaymentsLeadgerEntryModel[] PaymentsLeadgerEntryModels { get; set; }
        /// <summary>
        /// Non-null arrays, empty ones included, give the base true; null gives false and the
        /// property stays null.
        /// </summary>
        public GetPaymentLeadgerEntryResponse(PaymentsLeadgerEntryModel[] paymentsLeadgerEntryModels) : base(paymentsLeadgerEntryModels != null)
        {
            PaymentsLeadgerEntryModels = paymentsLeadgerEntryModels;
        }
        public GetPaymentLeadgerEntryResponse(Exception ex, int code) : base(ex, code) { }
    }
}
