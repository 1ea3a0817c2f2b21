using System;
using ServiceStack;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;
using StandardHelper.Models.Services.Interfaces;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetRestaurantIngredientsRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantIngredientsRequest : IReturn<GetRestaurantIngredientsResponse>, IGetRestaurantIngredientsRequest
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantIngredientsFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantIngredientsRequest.
        /// </summary>
        public GetRestaurantIngredientsRequest(RestaurantIngredientsFilter filter)
        {
            // This takes the same RestaurantIngredientsFilter type as
            // GetRestaurantIngredientsCountRequest, so one filter instance can drive both the list
            // and its count.
            Filter = filter;
        }
    }

    /// <summary>
    /// The GetRestaurantIngredientRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantIngredientRequest : IReturn<GetRestaurantIngredientResponse>
    {
        /// <summary>
        /// Gets or sets the value of the ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// The GetRestaurantIngredientRequest.
        /// </summary>
        public GetRestaurantIngredientRequest(long id)
        {
            // Fetches one ingredient by id. The id is not validated here, so zero or negative
            // values reach the service unchanged.
            ID = id;
        }
    }
    /// <summary>
    /// The GetRestaurantIngredientsCountRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantIngredientsCountRequest : IReturn<GetRestaurantIngredientsCountResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantIngredientsFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantIngredientsCountRequest.
        /// </summary>
        public GetRestaurantIngredientsCountRequest(RestaurantIngredientsFilter filter)
        {
            // This is the count counterpart of GetRestaurantIngredientsRequest. Sending the same
            // filter to both keeps the list and the total in step.
            Filter = filter;
        }
    }
    /// <summary>
    /// The AddOrUpdateRestaurantIngredientRequest Class member.
    /// </summary>
    [Serializable]
    public class AddOrUpdateRestaurantIngredientRequest : IReturn<AddOrUpdateRestaurantIngredientResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantIngredientModel
        /// </summary>
        public RestaurantIngredientModel RestaurantIngredientModel { get; set; }

        /// <summary>
        /// The AddOrUpdateRestaurantIngredientRequest Constructor.
        /// </summary>
        public AddOrUpdateRestaurantIngredientRequest(RestaurantIngredientModel restaurantIngredientModel)
        {
            // A single model serves both add and update. The request carries no separate flag, and
            // a null model is not rejected.
            RestaurantIngredientModel = restaurantIngredientModel;
        }
    }

    /// <summary>
    /// The DeleteRestaurantIngredientsRequest Class member.
    /// </summary>
    [Serializable]
    public class DeleteRestaurantIngredientsRequest : IReturn<DeleteRestaurantIngredientsResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantIngredientModels
        /// </summary>
        public RestaurantIngredientModel[] RestaurantIngredientModels { get; set; }

        /// <summary>
        /// The DeleteRestaurantIngredientsRequest.
        /// </summary>
        public DeleteRestaurantIngredientsRequest(RestaurantIngredientModel[] restaurantIngredientModels)
        {
            // Ingredients are deleted by whole models. The array is kept by reference and may be
            // null or empty without a check.
            RestaurantIngredientModels = restaurantIngredientModels;
        }
    }
}
