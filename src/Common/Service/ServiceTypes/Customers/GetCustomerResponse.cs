/*
 * Reply for a single customer lookup, holding the model or an exception and code.
 */
using System;
using Common.Service.ServiceHelper;
using Common.Model;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class GetCustomerResponse : ResponseModel
    {
        public CustomerModel CustomerModel { get; set; }

        /// <summary>
        /// The base gets true only when a customer is supplied; null gives false, so a missing
        /// customer does not count as success.
        /// </summary>
        public GetCustomerResponse(CustomerModel customerModel) : base(customerModel != null)
        {
            this.CustomerModel = customerModel;
        }

        public GetCustomerResponse(Exception ex, int code) : base(ex, code) { }
    }
}
