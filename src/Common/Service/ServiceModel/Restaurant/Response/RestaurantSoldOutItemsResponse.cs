/*
 * Carries sold-out item records. The base receives true for any non-null array, even an empty one,
 * and the exception constructor leaves SoldOutItems null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class RestaurantSoldOutItemsResponse : ResponseModel
    {
        public RestaurantSoldOutItemModel[] SoldOutItems { get; set; }

        public RestaurantSoldOutItemsResponse(RestaurantSoldOutItemModel[] soldOutItems) : base(soldOutItems != null)
        {
            SoldOutItems = soldOutItems;
        }

        public RestaurantSoldOutItemsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
