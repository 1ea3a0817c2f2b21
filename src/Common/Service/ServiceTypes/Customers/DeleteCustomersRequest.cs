/*
 * Delete request carrying an array of customer models; note that the property is named
 * CustomersModel even though it holds an array.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class DeleteCustomersRequest : IReturn<DeleteCustomersResponse>
    {
        public CustomerModel[] CustomersModel { get; set; }
        public DeleteCustomersRequest(CustomerModel[] customersModel)
        {
            CustomersModel = customersModel;
        }
    }
}
