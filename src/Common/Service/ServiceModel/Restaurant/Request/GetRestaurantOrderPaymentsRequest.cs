using System;
using ServiceStack;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetRestaurantOrderPaymentsRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantOrderPaymentsRequest : IReturn<GetRestaurantOrderPaymentsResponse>

    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantOrderPaymentsFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantOrderPaymentsRequest.
        /// </summary>
        public GetRestaurantOrderPaymentsRequest(RestaurantOrderPaymentsFilter filter)
        {
            // Payments are queried only through the filter. A null filter is stored as given, with
            // no default built here.
            Filter = filter;
        }
    }
}
