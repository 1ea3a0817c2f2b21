using ServiceStack;
using System;
using Common.Model;
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.PaymentMethod
{
    /// <summary>
    /// The DeletePaymentMethodsRequest Class member.
    /// </summary>
    [Serializable]
    public class DeletePaymentMethodsRequest : IReturn<DeletePaymentMethodsResponse>
    {
        /// <summary>
        /// Gets or sets the value of the PaymentMethodsModels
        /// </summary>
        public PaymentMethodsModel[] PaymentMethodsModels { get; set; }

        /// <summary>
        /// The DeletePaymentMethodsRequest.
        /// </summary>
        public DeletePaymentMethodsRequest(PaymentMethodsModel[] currModels)
        {
            // The array is stored as passed, not copied, so changes the caller makes to it before
            // sending show up in the request. Null and empty arrays are accepted without a check.
            PaymentMethodsModels = currModels;
        }
    }

    /// <summary>
    /// The DeletePaymentMethodsResponse Class member.
    /// </summary>
    [Serializable]
    public class DeletePaymentMethodsResponse : ResponseModel
    {
        /// <summary>
        /// The DeletePaymentMethodsResponse.
        /// </summary>
        public DeletePaymentMethodsResponse(bool res) : base(res)
        {
        }

        /// <summary>
        /// The DeletePaymentMethodsResponse.
        /// </summary>
        public DeletePaymentMethodsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
