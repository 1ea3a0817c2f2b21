/*
 * Reply listing customer models, or carrying an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class GetCustomersResponse : ResponseModel
    {
        public CustomerModel[] CustomerModels { get; set; }
        /// <summary>
        /// Any non-null array, empty included, gives the base true; null gives false with
        /// CustomerModels left null.
        /// </summary>
        public GetCustomersResponse(CustomerModel[] customerModels) : base(customerModels != null)
        {
            CustomerModels = customerModels;
        }
        public GetCustomersResponse(Exception ex, int code) : base(ex, code) { }
    }
}
