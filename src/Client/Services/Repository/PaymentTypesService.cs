/*
 * Payment types are read through _service.EncryptedClient, either one by id as a raw response or
 * many by filter as an unwrapped array; any exception is logged via Logger.Error and the method
 * returns null.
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
        public GetPaymentTypeResponse GetPaymentType(long id)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetPaymentTypeRequest(id));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public PaymentTypesModel[] GetPaymentTypes(PaymentTypeFilter filter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetPaymentTypesRequest(filter));
                // Null here covers both a failed call and a reply with no PaymentTypes array.
                return resp.PaymentTypes;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }
    }
}
