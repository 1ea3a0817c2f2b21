/*
 * Payment methods are fetched by id or by filter, counted, saved and deleted through
 * _service.EncryptedClient. Apart from the single-item fetch, the methods unwrap one field of the
 * reply, so callers get arrays, models, counts or a flag instead of response objects. Each call is
 * self-contained and logs any exception via Logger.Error before returning null, 0 or false.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel;
using Common.Service.ServiceModel.PaymentMethod;

namespace Client.Services
{
    public partial class Service
    {
        public GetPaymentMethodResponse GetPaymentMethod(long id)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetPaymentMethodRequest(id));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public PaymentMethodsModel[] GetPaymentMethods(PaymentMethodsFilter filter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetPaymentMethodsRequest(filter));
                // The array is read from the reply's PayemMethods field; null results either from
                // a failed call or from that field being null.
                return resp.PayemMethods;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public int GetPaymentMethodsCount(PaymentMethodsFilter filter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetPaymentMethodsCountRequest(filter));
                return resp.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return 0;
            }
        }

        public PaymentMethodsModel AddOrUpdatePaymentMethod(PaymentMethodsModel currModel)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new AddOrUpdatePaymentMethodRequest(currModel));
                // This returns the model as carried in the reply, or null if the post or the read
                // failed.
                return resp.PaymentMethodModel;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public bool DeletePaymentMethods(PaymentMethodsModel[] currModel)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new DeletePaymentMethodsRequest(currModel));
                // False comes either from the reply's Result or from a caught exception.
                return resp.Result;

            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return false;
            }
        }
    }
}
