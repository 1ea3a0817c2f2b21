/*
 * Five serializable ResponseModel subclasses carry printer results for lists, single records,
 * counts, saves and deletes. Each has a result constructor and an exception constructor. The
 * result constructor stores the payload and passes the base a flag derived from it. The exception
 * constructor forwards the exception and integer code to ResponseModel and sets no payload, so
 * arrays and models stay null and Count stays 0.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class GetRestaurantPrintersResponse : ResponseModel
    {
        public RestaurantPrinterModel[] RestaurantPrinterModels { get; set; }

        /// <summary>
        /// Only null is tested, so an empty array still passes true to the base.
        /// </summary>
        public GetRestaurantPrintersResponse(RestaurantPrinterModel[] restaurantPrinterModels) : base(restaurantPrinterModels != null)
        {
            RestaurantPrinterModels = restaurantPrinterModels;
        }

        public GetRestaurantPrintersResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantPrinterResponse : ResponseModel
    {
        public RestaurantPrinterModel RestaurantPrinterModel { get; set; }

        public GetRestaurantPrinterResponse(RestaurantPrinterModel restaurantPrinterModel) : base(restaurantPrinterModel != null)
        {
            RestaurantPrinterModel = restaurantPrinterModel;
        }

        public GetRestaurantPrinterResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantPrintersCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count passes false and leaves Count at 0, while a count of 3 passes true and sets
        /// Count to 3.
        /// </summary>
        public GetRestaurantPrintersCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetRestaurantPrintersCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateRestaurantPrinterResponse : ResponseModel
    {
        public RestaurantPrinterModel RestaurantPrinterModel { get; set; }

        /// <summary>
        /// A null model passes false to the base and leaves the property null.
        /// </summary>
        public AddOrUpdateRestaurantPrinterResponse(RestaurantPrinterModel restaurantPrinterModel) : base(restaurantPrinterModel != null)
        {
            RestaurantPrinterModel = restaurantPrinterModel;
        }

        public AddOrUpdateRestaurantPrinterResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteRestaurantPrintersResponse : ResponseModel
    {
        /// <summary>
        /// Delete results have no payload, and the given bool is forwarded unchanged.
        /// </summary>
        public DeleteRestaurantPrintersResponse(bool result) : base(result)
        {
        }

        public DeleteRestaurantPrintersResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
