/*
 * Request for one customer by its 64-bit ID, answered by GetCustomerResponse.
 */
using System;
using ServiceStack;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class GetCustomerRequest : IReturn<GetCustomerResponse>
    {
        public Int64 ID { get; set; }

        public GetCustomerRequest(Int64 id)
        {
            ID = id;
        }
    }
}
