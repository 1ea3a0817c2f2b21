using ServiceStack;
using System;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.PaymentMethod
{
    /// <summary>
    /// The GetPaymentMethodsRequest Class member.
    /// </summary>
    [Serializable]
    public class GetPaymentMethodsRequest : IReturn<GetPaymentMethodsResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public PaymentMethodsFilter Filter { get; set; }

        /// <summary>
        /// The GetPaymentMethodsRequest.
        /// </summary>
        public GetPaymentMethodsRequest(PaymentMethodsFilter filter)
        {
            Filter = filter;
        }
    }

    /// <summary>
    /// The GetPaymentMethodsResponse Class member.
    /// </summary>
    [Serializable]
    public class GetPaymentMethodsResponse : ResponseModel
    {
        /// <summary>
        /// Gets or sets the value of the PayemMethods
        /// </summary>
        public PaymentMethodsModel[] PayemMethods { get; set; }

        /// <summary>
        /// The GetPaymentMethodsResponse.
        /// </summary>
        public GetPaymentMethodsResponse(PaymentMethodsModel[] currModels) : base(currModels != null)
        {
            // A null array marks the response as failed, but an empty array is still a success.
            // Callers must tell "no payment methods" from a failed call by null, not by length.
            // The array is kept by reference.
            PayemMethods = currModels;
        }

        /// <summary>
        /// The GetPaymentMethodsResponse.
        /// </summary>
        public GetPaymentMethodsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
