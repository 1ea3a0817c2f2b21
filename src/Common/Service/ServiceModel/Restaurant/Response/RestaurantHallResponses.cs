/*
 * Replies for restaurant hall calls: list, single hall, count, add-or-update, delete and layout
 * reset. Model replies take Result from a non-null payload, and the delete and reset replies take
 * Result as given. Each exception constructor marks failure with the code and the exception's
 * message.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class GetRestaurantHallsResponse : ResponseModel
    {
        public RestaurantHallModel[] RestaurantHallModels { get; set; }

        /// <summary>
        /// Result is true for any non-null array, including an empty one.
        /// </summary>
        public GetRestaurantHallsResponse(RestaurantHallModel[] restaurantHallModels) : base(restaurantHallModels != null)
        {
            RestaurantHallModels = restaurantHallModels;
        }

        public GetRestaurantHallsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantHallResponse : ResponseModel
    {
        public RestaurantHallModel RestaurantHallModel { get; set; }

        /// <summary>
        /// Passing null gives Result false with no model.
        /// </summary>
        public GetRestaurantHallResponse(RestaurantHallModel restaurantHallModel) : base(restaurantHallModel != null)
        {
            RestaurantHallModel = restaurantHallModel;
        }

        public GetRestaurantHallResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantHallsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives Result false and Count 0, so check Result before trusting a zero; 7
        /// gives Result true and Count 7.
        /// </summary>
        public GetRestaurantHallsCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetRestaurantHallsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateRestaurantHallResponse : ResponseModel
    {
        public RestaurantHallModel RestaurantHallModel { get; set; }

        public AddOrUpdateRestaurantHallResponse(RestaurantHallModel restaurantHallModel) : base(restaurantHallModel != null)
        {
            RestaurantHallModel = restaurantHallModel;
        }

        public AddOrUpdateRestaurantHallResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteRestaurantHallsResponse : ResponseModel
    {
        public DeleteRestaurantHallsResponse(bool result) : base(result)
        {
        }

        public DeleteRestaurantHallsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class ResetRestaurantHallLayoutResponse : ResponseModel
    {
        /// <summary>
        /// Carries only the outcome flag; no hall data is returned.
        /// </summary>
        public ResetRestaurantHallLayoutResponse(bool result) : base(result)
        {
        }

        public ResetRestaurantHallLayoutResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
