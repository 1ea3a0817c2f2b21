/*
 * Serializable ResponseModel subclasses carry table-device results for lists, single records,
 * counts, saves, deletes and one lookup that has no payload. Result constructors store the payload
 * and give the base a flag computed from it. Exception constructors forward the exception and code
 * and leave the payload unset, so it stays null or 0.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class GetRestaurantTableDevicesResponse : ResponseModel
    {
        public RestaurantTableDeviceModel[] RestaurantTableDeviceModels { get; set; }

        /// <summary>
        /// An empty array still passes true; only a null array passes false.
        /// </summary>
        public GetRestaurantTableDevicesResponse(RestaurantTableDeviceModel[] restaurantTableDeviceModels) : base(restaurantTableDeviceModels != null)
        {
            RestaurantTableDeviceModels = restaurantTableDeviceModels;
        }

        public GetRestaurantTableDevicesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantTableDeviceResponse : ResponseModel
    {
        public RestaurantTableDeviceModel RestaurantTableDeviceModel { get; set; }

        public GetRestaurantTableDeviceResponse(RestaurantTableDeviceModel restaurantTableDeviceModel) : base(restaurantTableDeviceModel != null)
        {
            RestaurantTableDeviceModel = restaurantTableDeviceModel;
        }

        public GetRestaurantTableDeviceResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantTableDevicesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// GetValueOrDefault turns null into 0, so a null count yields Count 0 with false, and 7
        /// yields Count 7 with true.
        /// </summary>
        public GetRestaurantTableDevicesCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetRestaurantTableDevicesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateRestaurantTableDeviceResponse : ResponseModel
    {
        public RestaurantTableDeviceModel RestaurantTableDeviceModel { get; set; }

        public AddOrUpdateRestaurantTableDeviceResponse(RestaurantTableDeviceModel restaurantTableDeviceModel) : base(restaurantTableDeviceModel != null)
        {
            RestaurantTableDeviceModel = restaurantTableDeviceModel;
        }

        /// <summary>
        /// Here code defaults to 0, unlike most exception constructors in this file, so a caller
        /// may pass only the exception.
        /// </summary>
        public AddOrUpdateRestaurantTableDeviceResponse(Exception ex, int code = 0) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteRestaurantTableDevicesResponse : ResponseModel
    {
        /// <summary>
        /// The bool is forwarded unchanged, and no deleted records are returned.
        /// </summary>
        public DeleteRestaurantTableDevicesResponse(bool result) : base(result)
        {
        }

        public DeleteRestaurantTableDevicesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetMyRestaurantTableDeviceResponse : ResponseModel
    {
        /// <summary>
        /// No model is stored here; only the bool reaches the base.
        /// </summary>
        public GetMyRestaurantTableDeviceResponse(bool result) : base(result)
        {
        }

        public GetMyRestaurantTableDeviceResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
