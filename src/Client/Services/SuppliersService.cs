/*
 * Adds supplier deletion to the partial Service class: the selected models go out in one encrypted
 * request, and the server's Result flag is returned, with false also covering any logged
 * exception.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Supplier;
using Common.Service.ServiceModel.Supplier.Response;

namespace Client.Services
{
    public partial class Service
    {
        public bool DeleteSuppliers(SupplierModel[] supplierModel)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new DeleteSuppliersRequest(supplierModel));

                return serviceResponse.Result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
    }
}
