using System;
using ServiceStack;
using Common.Model;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The AddOrUpdateRestaurantHallRequest Class member.
    /// </summary>
    [Serializable]
    public class AddOrUpdateRestaurantHallRequest : IReturn<AddOrUpdateRestaurantHallResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantHallModel
        /// </summary>
        public RestaurantHallModel RestaurantHallModel { get; set; }

        /// <summary>
        /// The AddOrUpdateRestaurantHallRequest.
        /// </summary>
        public AddOrUpdateRestaurantHallRequest(RestaurantHallModel restaurantHallModel)
        {
            // One model serves both add and update, and this request carries no flag saying which.
            // A null model is not rejected here.
            RestaurantHallModel = restaurantHallModel;
        }
    }
}
