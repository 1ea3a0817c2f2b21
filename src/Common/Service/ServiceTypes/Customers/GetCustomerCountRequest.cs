/*
 * Request for the number of customers matching a CustomersFilter, answered by
 * GetCustomerCountResponse.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class GetCustomerCountRequest : IReturn<GetCustomerCountResponse>
    {
        public CustomersFilter Filter { get; set; }
        public GetCustomerCountRequest(CustomersFilter filter)
        {
            this.Filter = filter;
        }
    }
}
