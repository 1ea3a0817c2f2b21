/*
 * Replies for restaurant hall decoration calls: list, add-or-update and delete. Payload replies
 * set Result from whether their model or array is non-null, and the delete reply takes Result as
 * passed. Every exception constructor sets Result false, with the code and the exception's
 * message.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class GetRestaurantHallDecorationsResponse : ResponseModel
    {
        public RestaurantHallDecorationModel[] RestaurantHallDecorationModels { get; set; }

        /// <summary>
        /// An empty array still counts as success; only null gives false.
        /// </summary>
        public GetRestaurantHallDecorationsResponse(RestaurantHallDecorationModel[] restaurantHallDecorationModels) : base(restaurantHallDecorationModels != null)
        {
            RestaurantHallDecorationModels = restaurantHallDecorationModels;
        }

        public GetRestaurantHallDecorationsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateRestaurantHallDecorationResponse : ResponseModel
    {
        public RestaurantHallDecorationModel RestaurantHallDecorationModel { get; set; }

        public AddOrUpdateRestaurantHallDecorationResponse(RestaurantHallDecorationModel restaurantHallDecorationModel) : base(restaurantHallDecorationModel != null)
        {
            RestaurantHallDecorationModel = restaurantHallDecorationModel;
        }

        public AddOrUpdateRestaurantHallDecorationResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteRestaurantHallDecorationsResponse : ResponseModel
    {
        /// <summary>
        /// Result is taken as given, and no payload is carried.
        /// </summary>
        public DeleteRestaurantHallDecorationsResponse(bool result) : base(result)
        {
        }

        public DeleteRestaurantHallDecorationsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
