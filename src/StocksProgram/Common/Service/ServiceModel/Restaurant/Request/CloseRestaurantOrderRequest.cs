using System;
using ServiceStack;
using Common.Service.ServiceModel.Restaurant.Response;
using StandardHelper.Models.Services.Interfaces;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The CloseRestaurantOrderRequest Class member.
    /// </summary>
    [Serializable]
    public class CloseRestaurantOrderRequest : IReturn<CloseRestaurantOrderResponse>, ICloseRestaurantOrderRequest
    {
        /// <summary>
        /// Gets or sets the value of the OrderId
        /// </summary>
        public long OrderId { get; set; }

        /// <summary>
        /// Gets or sets the value of the AdditionalDiscount
        /// </summary>
        public double AdditionalDiscount { get; set; }

        /// <summary>
        /// Gets or sets the value of the CreatedBy
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// The CloseRestaurantOrderRequest.
        /// </summary>
        public CloseRestaurantOrderRequest(long orderId, double additionalDiscount, string createdBy = null)
        {
            OrderId = orderId;
            // The discount is a double and is not range-checked, so zero, negative or fractional
            // values pass through. This type does not fix whether it is a percentage or an amount.
            AdditionalDiscount = additionalDiscount;
            // This stays null when the caller names no user.
            CreatedBy = createdBy;
        }
    }
}
