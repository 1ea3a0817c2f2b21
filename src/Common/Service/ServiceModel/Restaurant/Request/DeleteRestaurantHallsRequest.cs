using System;
using ServiceStack;
using Common.Model;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The DeleteRestaurantHallsRequest Class member.
    /// </summary>
    [Serializable]
    public class DeleteRestaurantHallsRequest : IReturn<DeleteRestaurantHallsResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantHallModels
        /// </summary>
        public RestaurantHallModel[] RestaurantHallModels { get; set; }

        /// <summary>
        /// The DeleteRestaurantHallsRequest.
        /// </summary>
        public DeleteRestaurantHallsRequest(RestaurantHallModel[] restaurantHallModels)
        {
            // Halls are deleted by whole models rather than by ids. The array is kept by reference
            // and may be null or empty without a check.
            RestaurantHallModels = restaurantHallModels;
        }
    }
}
