/*
 * Wraps the payment-type count, save and delete calls, each a single Post through the shared
 * encrypted client. Every method logs any exception and returns 0, null or false instead, so a
 * failure looks like an empty or rejected result.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.PaymentMethod;
using ServiceStack;
using System;

namespace Client.Services
{
    public partial class Service
    {
        public int GetPaymentTypesCount(PaymentTypeFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetPaymentTypesCountRequest(filter)).Count;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return 0;
        }
    }

    public PaymentTypesModel AddOrUpdatePaymentType(PaymentTypesModel currModel)
    {
        try
        {
            return _service.EncryptedClient.Post(new AddOrUpdatePaymentTypeRequest(currModel)).PaymentTypesModel;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public bool DeletePaymentType(PaymentTypesModel[] currModel)
    {
        try
        {
            // All the given models go in one request, and the server's Result flag is returned as
            // it is.
            return _service.EncryptedClient.Post(new DeletePaymentTypesRequest(currModel)).Result;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return false;
        }
    }
}
}
