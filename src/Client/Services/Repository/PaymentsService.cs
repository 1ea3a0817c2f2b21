/*
 * Payments are fetched, listed, counted, saved, confirmed, deleted and summarised by posting one
 * request each through _service.EncryptedClient. Saving and confirming are separate requests that
 * both take a full PaymentsModel, and each returns its own response type. List, count and delete
 * unwrap a single field of the reply; the other methods return the reply itself. Every exception
 * is logged via Logger.Error and mapped to null, 0 or false.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.PaymentMethod;

namespace Client.Services
{
    public partial class Service
    {
        public GetPaymentResponse GetPayment(long id)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetPaymentRequest(id));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }

        }

        public PaymentsModel[] GetPayments(PaymentsFilter filter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetPaymentsRequest(filter));
                // Null covers both a failed post and a reply whose PaymentsModels is null.
                return resp.PaymentsModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }

        }

        public int GetPaymentsCount(PaymentsFilter filter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetPaymentsCountRequest(filter));
                // A null reply throws on Count inside the try, so it becomes 0.
                return resp.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return 0;
            }
        }

        public AddOrUpdatePaymentResponse AddOrUpdatePayment(PaymentsModel currModel)
        {
            try
            {
                return _service.EncryptedClient.Post(new AddOrUpdatePaymentRequest(currModel));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public ConfirmedPaymentResponse ConfirmPayment(PaymentsModel currModel)
        {
            try
            {
                // Confirmation posts the whole model, not just an id, in a
                // ConfirmedPaymentRequest.
                return _service.EncryptedClient.Post(new ConfirmedPaymentRequest(currModel));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public bool DeletePayments(PaymentsModel[] currModel)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new DeletePaymentsRequest(currModel));
                // The reply's Result is returned as-is, but a caught exception also gives false,
                // so false alone doesn't show whether the request reached the server.
                return resp.Result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return false;
            }

        }

        public GetSummaryPaymentsResponse GetSummaryPayments(PaymentsFilter paymentsFilter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetSummaryPaymentsRequest(paymentsFilter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }

        }
    }
}
