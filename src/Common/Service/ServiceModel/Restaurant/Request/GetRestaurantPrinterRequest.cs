using System;
using ServiceStack;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetRestaurantPrinterRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantPrinterRequest : IReturn<GetRestaurantPrinterResponse>
    {
        /// <summary>
        /// Gets or sets the value of the ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// The GetRestaurantPrinterRequest.
        /// </summary>
        public GetRestaurantPrinterRequest(long id)
        {
            // Fetches one printer by id. No range check is made, so zero or negative ids pass
            // through unchanged.
            ID = id;
        }
    }

    /// <summary>
    /// The GetRestaurantPrintersCountRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantPrintersCountRequest : IReturn<GetRestaurantPrintersCountResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantPrintersFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantPrintersCountRequest.
        /// </summary>
        public GetRestaurantPrintersCountRequest(RestaurantPrintersFilter filter)
        {
            // This uses the same RestaurantPrintersFilter type as GetRestaurantPrintersRequest, so
            // one filter instance can give both a list and its total.
            Filter = filter;
        }
    }
    /// <summary>
    /// The GetRestaurantPrintersRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantPrintersRequest : IReturn<GetRestaurantPrintersResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantPrintersFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantPrintersRequest.
        /// </summary>
        public GetRestaurantPrintersRequest(RestaurantPrintersFilter filter)
        {
            // This is the list query matching GetRestaurantPrintersCountRequest. A null filter is
            // kept as given rather than replaced with a default.
            Filter = filter;
        }
    }
}
