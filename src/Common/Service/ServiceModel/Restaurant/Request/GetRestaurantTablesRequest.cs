using System;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetRestaurantTablesRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantTablesRequest : IReturn<GetRestaurantTablesResponse>, IGetRestaurantTablesRequest
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantTablesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantTablesRequest.
        /// </summary>
        public GetRestaurantTablesRequest(RestaurantTablesFilter filter)
        {
            // This class also implements IGetRestaurantTablesRequest, so it serves code that works
            // through that interface. A null filter is stored as given.
            Filter = filter;
        }
    }
}
