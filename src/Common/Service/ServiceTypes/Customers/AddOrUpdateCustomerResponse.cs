/*
 * Reply to a customer add-or-update, holding the resulting model or an exception and code.
 */
using System;
using Common.Service.ServiceHelper;
using Common.Model;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class AddOrUpdateCustomerResponse : ResponseModel
    {
        public CustomerModel CustomerModel { get; set; }

        /// <summary>
        /// The base gets true only when a model is supplied; null gives false and leaves
        /// CustomerModel null.
        /// </summary>
        public AddOrUpdateCustomerResponse(CustomerModel customerModel) : base(customerModel != null)
        {
            this.CustomerModel = customerModel;
        }

        public AddOrUpdateCustomerResponse(Exception ex, int code) : base(ex, code) { }
    }
}
