/*
 * Replies for restaurant ingredient calls: list, single ingredient, count, add-or-update and
 * delete. Payload replies set Result from whether their model or array is non-null, and the delete
 * reply takes its flag as given. Each exception constructor gives Result false with the code and
 * the exception's message, leaving payloads null or Count 0.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class GetRestaurantIngredientsResponse : ResponseModel
    {
        public RestaurantIngredientModel[] RestaurantIngredientModels { get; set; }

        /// <summary>
        /// An empty array is still a success; only null sets Result false.
        /// </summary>
        public GetRestaurantIngredientsResponse(RestaurantIngredientModel[] restaurantIngredientModels) : base(restaurantIngredientModels != null)
        {
            RestaurantIngredientModels = restaurantIngredientModels;
        }

        public GetRestaurantIngredientsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantIngredientResponse : ResponseModel
    {
        public RestaurantIngredientModel RestaurantIngredientModel { get; set; }

        public GetRestaurantIngredientResponse(RestaurantIngredientModel restaurantIngredientModel) : base(restaurantIngredientModel != null)
        {
            RestaurantIngredientModel = restaurantIngredientModel;
        }

        public GetRestaurantIngredientResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantIngredientsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// Null becomes Count 0 with Result false, so a zero count means something only when Result
        /// is true; 12 gives Count 12 and Result true.
        /// </summary>
        public GetRestaurantIngredientsCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetRestaurantIngredientsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateRestaurantIngredientResponse : ResponseModel
    {
        public RestaurantIngredientModel RestaurantIngredientModel { get; set; }

        /// <summary>
        /// Passing null marks the reply as failed.
        /// </summary>
        public AddOrUpdateRestaurantIngredientResponse(RestaurantIngredientModel restaurantIngredientModel) : base(restaurantIngredientModel != null)
        {
            RestaurantIngredientModel = restaurantIngredientModel;
        }

        public AddOrUpdateRestaurantIngredientResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteRestaurantIngredientsResponse : ResponseModel
    {
        /// <summary>
        /// Reports the outcome only; no deleted items or count are returned.
        /// </summary>
        public DeleteRestaurantIngredientsResponse(bool result) : base(result)
        {
        }

        public DeleteRestaurantIngredientsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
