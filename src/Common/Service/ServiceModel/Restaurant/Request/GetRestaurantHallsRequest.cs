using System;
using ServiceStack;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;
using StandardHelper.Models.Services.Interfaces;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetRestaurantHallsRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantHallsRequest : IReturn<GetRestaurantHallsResponse>, IGetRestaurantHallsRequest
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantHallsFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantHallsRequest.
        /// </summary>
        public GetRestaurantHallsRequest(RestaurantHallsFilter filter)
        {
            // This class also implements IGetRestaurantHallsRequest, so it is shared with code
            // that works through that interface. A null filter is kept as given.
            Filter = filter;
        }
    }
}
