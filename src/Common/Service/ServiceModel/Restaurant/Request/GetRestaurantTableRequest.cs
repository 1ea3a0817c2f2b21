using System;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetRestaurantTableRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantTableRequest : IReturn<GetRestaurantTableResponse>
    {
        /// <summary>
        /// Gets or sets the value of the ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// The GetRestaurantTableRequest.
        /// </summary>
        public GetRestaurantTableRequest(long id)
        {
            // Fetches one table by id. The id is passed through unchanged, including zero or
            // negative values.
            ID = id;
        }
    }

    /// <summary>
    /// The GetRestaurantTablesCountRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantTablesCountRequest : IReturn<GetRestaurantTablesCountResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantTablesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantTablesCountRequest.
        /// </summary>
        public GetRestaurantTablesCountRequest(RestaurantTablesFilter filter)
        {
            // This shares RestaurantTablesFilter with GetRestaurantTablesRequest, so the same
            // filter can be sent for the list and for its count.
            Filter = filter;
        }
    }
}
