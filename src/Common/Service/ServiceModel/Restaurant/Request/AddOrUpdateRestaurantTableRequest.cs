using System;
using ServiceStack;
using Common.Model;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The AddOrUpdateRestaurantTableRequest Class member.
    /// </summary>
    [Serializable]
    public class AddOrUpdateRestaurantTableRequest : IReturn<AddOrUpdateRestaurantTableResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantTableModel
        /// </summary>
        public RestaurantTableModel RestaurantTableModel { get; set; }

        /// <summary>
        /// The AddOrUpdateRestaurantTableRequest.
        /// </summary>
        public AddOrUpdateRestaurantTableRequest(RestaurantTableModel restaurantTableModel)
        {
            // A table is added or updated through the same model. This request has no separate
            // mode flag and does not check the model for null.
            RestaurantTableModel = restaurantTableModel;
        }
    }
}
