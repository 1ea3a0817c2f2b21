using System;
using ServiceStack;
using Common.Model;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The DeleteRestaurantTablesRequest Class member.
    /// </summary>
    [Serializable]
    public class DeleteRestaurantTablesRequest : IReturn<DeleteRestaurantTablesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantTableModels
        /// </summary>
        public RestaurantTableModel[] RestaurantTableModels { get; set; }

        /// <summary>
        /// The DeleteRestaurantTablesRequest.
        /// </summary>
        public DeleteRestaurantTablesRequest(RestaurantTableModel[] restaurantTableModels)
        {
            // Tables are deleted by model, not by id. The array reference is kept as passed, with
            // no null or empty check.
            RestaurantTableModels = restaurantTableModels;
        }
    }
}
