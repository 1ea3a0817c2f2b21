/*
 * Request carrying one customer model to add or update, answered by AddOrUpdateCustomerResponse.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class AddOrUpdateCustomerRequest : IReturn<AddOrUpdateCustomerResponse>
    {
        public CustomerModel CustomerModel { get; set; }

        public AddOrUpdateCustomerRequest(CustomerModel customerModel)
        {
            this.CustomerModel = customerModel;
        }
    }
}
