/*
 * Request for the customers matching a CustomersFilter, the same filter type the count request
 * takes; the list comes back in GetCustomersResponse.
 */
using Common.Model;
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class GetCustomersRequest : IReturn<GetCustomersResponse>
    {
        public CustomersFilter Filter { get; set; }
        public GetCustomersRequest(CustomersFilter customersFilter)
        {
            this.Filter = customersFilter;
        }
    }
}
