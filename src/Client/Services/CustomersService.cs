/*
 * Customer queries posted through the encrypted client: GetCustomers unwraps the model array, and
 * GetCustomersCount passes back the whole count response. Exceptions are caught, logged and turned
 * into null.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Customers;

namespace Client.Services
{
    public partial class Service
    {
        public CustomerModel[] GetCustomers(CustomersFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetCustomersRequest(filter));

                // A null reply from Post throws here and lands in the catch below, giving null.
                return serviceResponse.CustomerModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public GetCustomerCountResponse GetCustomersCount(CustomersFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetCustomerCountRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
    }
}
