using ServiceStack;
using System;
using Common.Model.Filter;
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.PaymentMethod
{
    /// <summary>
    /// The GetPaymentMethodsCountRequest Class member.
    /// </summary>
    [Serializable]
    public class GetPaymentMethodsCountRequest : IReturn<GetPaymentMethodsCountResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public PaymentMethodsFilter Filter { get; set; }

        /// <summary>
        /// The GetPaymentMethodsCountRequest.
        /// </summary>
        public GetPaymentMethodsCountRequest(PaymentMethodsFilter filter)
        {
            Filter = filter;
        }
    }

    /// <summary>
    /// The GetPaymentMethodsCountResponse Class member.
    /// </summary>
    [Serializable]
    public class GetPaymentMethodsCountResponse : ResponseModel
    {
        /// <summary>
        /// Gets or sets the value of the Count
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// The GetPaymentMethodsCountResponse.
        /// </summary>
        public GetPaymentMethodsCountResponse(int? count) : base(count != null)
        {
            // Success depends on whether a count was given, not on its value. Null gives a failed
            // response with Count 0, while 0 gives a successful one. Check the success state set
            // by the base constructor before trusting Count.
            Count = count.GetValueOrDefault();
        }

        /// <summary>
        /// The GetPaymentMethodsCountResponse.
        /// </summary>
        public GetPaymentMethodsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
