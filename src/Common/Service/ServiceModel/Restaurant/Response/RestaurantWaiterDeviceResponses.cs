/*
 * Serializable ResponseModel subclasses carry waiter-device results for lists, single records,
 * counts, saves and deletes. Each result constructor stores its payload and hands the base a flag
 * derived from it. Each exception constructor passes the exception and code straight to the base,
 * leaving payloads null and Count at 0.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class GetRestaurantWaiterDevicesResponse : ResponseModel
    {
        public RestaurantWaiterDeviceModel[] RestaurantWaiterDeviceModels { get; set; }

        /// <summary>
        /// Only a null array passes false, so an empty array counts as true.
        /// </summary>
        public GetRestaurantWaiterDevicesResponse(RestaurantWaiterDeviceModel[] restaurantWaiterDeviceModels) : base(restaurantWaiterDeviceModels != null)
        {
            RestaurantWaiterDeviceModels = restaurantWaiterDeviceModels;
        }

        public GetRestaurantWaiterDevicesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantWaiterDeviceResponse : ResponseModel
    {
        public RestaurantWaiterDeviceModel RestaurantWaiterDeviceModel { get; set; }

        public GetRestaurantWaiterDeviceResponse(RestaurantWaiterDeviceModel restaurantWaiterDeviceModel) : base(restaurantWaiterDeviceModel != null)
        {
            RestaurantWaiterDeviceModel = restaurantWaiterDeviceModel;
        }

        public GetRestaurantWaiterDeviceResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantWaiterDevicesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// GetValueOrDefault maps null to 0, so null passes false with Count 0, while 9 passes true
        /// with Count 9.
        /// </summary>
        public GetRestaurantWaiterDevicesCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetRestaurantWaiterDevicesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateRestaurantWaiterDeviceResponse : ResponseModel
    {
        public RestaurantWaiterDeviceModel RestaurantWaiterDeviceModel { get; set; }

        public AddOrUpdateRestaurantWaiterDeviceResponse(RestaurantWaiterDeviceModel restaurantWaiterDeviceModel) : base(restaurantWaiterDeviceModel != null)
        {
            RestaurantWaiterDeviceModel = restaurantWaiterDeviceModel;
        }

        /// <summary>
        /// Here code defaults to 0, so a caller may omit it and pass only the exception.
        /// </summary>
        public AddOrUpdateRestaurantWaiterDeviceResponse(Exception ex, int code = 0) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteRestaurantWaiterDevicesResponse : ResponseModel
    {
        /// <summary>
        /// The bool is forwarded unchanged, and no payload is kept.
        /// </summary>
        public DeleteRestaurantWaiterDevicesResponse(bool result) : base(result)
        {
        }

        public DeleteRestaurantWaiterDevicesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
