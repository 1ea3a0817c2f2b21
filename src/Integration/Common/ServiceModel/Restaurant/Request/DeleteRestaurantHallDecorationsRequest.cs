/*
 * Carries the restaurant hall decorations to delete, and its typed reply is
 * DeleteRestaurantHallDecorationsResponse.
 */
using Common.Service.ServiceModel.Restaurant.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    [Serializable]
    public class DeleteRestaurantHallDecorationsRequest : IReturn<DeleteRestaurantHallDecorationsResponse>
    {
        public Common.Model.RestaurantHallDecorationModel[] RestaurantHallDecorationModels { get; set; }

        /// <summary>
        /// This is the only constructor, so callers must supply the array, which is stored as
        /// given, null included.
        /// </summary>
        public DeleteRestaurantHallDecorationsRequest(Common.Model.RestaurantHallDecorationModel[] restaurantHallDecorationModels)
        {
            RestaurantHallDecorationModels = restaurantHallDecorationModels;
        }
    }
}
