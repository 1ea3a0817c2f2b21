/*
 * Supplier list, count and save calls, each sent as one request through the shared encrypted
 * client and unwrapped to the array, count or model in the reply. Exceptions are logged and turned
 * into null or 0, so callers test the return value instead of catching.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Supplier;
using Common.Service.ServiceModel.Supplier.Request;
using Common.Service.ServiceModel.Supplier.Response;
using ServiceStack;
using System;

namespace Client.Services
{
    public partial class Service
    {
        public SupplierModel[] GetSuppliers(SuppliersFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetSuppliersRequest(filter)).SupplierModels;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public int GetSuppliersCount(SuppliersFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetSuppliersCountRequest(filter)).Count;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return 0;
        }
    }

    public SupplierModel AddOrUpdateSupplier(SupplierModel supplierModel)
    {
        try
        {
            // The returned model is the one in the server's reply, not the argument; null on
            // failure.
            return _service.EncryptedClient.Post(new AddOrUpdateSupplierRequest(supplierModel)).SupplierModel;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }
}
}
