/*
 * Payment ledger entries are listed, counted and summarised using the same filter type, each by
 * posting one request through _service.EncryptedClient. The list and summary calls return the
 * reply object, or null on failure. The count call returns an int that falls back to 0. Every
 * exception is logged through Logger.Error first.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel;
using Common.Service.ServiceModel.AccountingLeadgerEntry;

namespace Client.Services
{
    public partial class Service
    {
        public GetPaymentLeadgerEntryResponse GetPaymentLeadgerEntry(PaymentsLeadgerEntryFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetPaymentLeadgerEntryRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public int GetPaymentLeadgerEntryCount(PaymentsLeadgerEntryFilter filter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetPaymentsLeadgerEntryCountRequest(filter));
                // A null reply throws on reading Count, so it also ends as 0.
                return resp.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return 0;
            }
        }

        public GetSummaryPaymentsLegerEntryResponse GetSummaryPaymentsLegerEntry(PaymentsLeadgerEntryFilter paymentsLeadgerEntryFilter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetSummaryPaymentsLegerEntryRequest(paymentsLeadgerEntryFilter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }
    }
}
