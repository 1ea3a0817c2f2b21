using System;
using ServiceStack;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetRestaurantHallDecorationsRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantHallDecorationsRequest : IReturn<GetRestaurantHallDecorationsResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantHallDecorationsFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantHallDecorationsRequest.
        /// </summary>
        public GetRestaurantHallDecorationsRequest(RestaurantHallDecorationsFilter filter)
        {
            // A null filter is stored as given. No default filter is built here, so what null
            // means is up to the service.
            Filter = filter;
        }
    }
    /// <summary>
    /// The AddOrUpdateRestaurantHallDecorationRequest Class member.
    /// </summary>
    [Serializable]
    public class AddOrUpdateRestaurantHallDecorationRequest : IReturn<AddOrUpdateRestaurantHallDecorationResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantHallDecorationModel
        /// </summary>
        public RestaurantHallDecorationModel RestaurantHallDecorationModel { get; set; }

        /// <summary>
        /// The AddOrUpdateRestaurantHallDecorationRequest Constructor.
        /// </summary>
        public AddOrUpdateRestaurantHallDecorationRequest(RestaurantHallDecorationModel restaurantHallDecorationModel)
        {
            // One decoration model covers both adding and updating. The request has no flag
            // choosing between them and does not reject null.
            RestaurantHallDecorationModel = restaurantHallDecorationModel;
        }
    }
}
