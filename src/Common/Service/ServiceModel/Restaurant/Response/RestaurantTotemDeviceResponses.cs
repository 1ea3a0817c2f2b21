/*
 * Serializable ResponseModel subclasses carry totem-device results for lists, single records,
 * counts, saves and deletes. Result constructors keep the payload and pass the base a flag
 * computed from it. Exception constructors forward the exception and code and set nothing, so
 * payloads stay null and Count stays 0.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class GetRestaurantTotemDevicesResponse : ResponseModel
    {
        public RestaurantTotemDeviceModel[] RestaurantTotemDeviceModels { get; set; }

        /// <summary>
        /// An empty array still passes true; only null passes false.
        /// </summary>
        public GetRestaurantTotemDevicesResponse(RestaurantTotemDeviceModel[] restaurantTotemDeviceModels) : base(restaurantTotemDeviceModels != null)
        {
            RestaurantTotemDeviceModels = restaurantTotemDeviceModels;
        }

        public GetRestaurantTotemDevicesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantTotemDeviceResponse : ResponseModel
    {
        public RestaurantTotemDeviceModel RestaurantTotemDeviceModel { get; set; }

        public GetRestaurantTotemDeviceResponse(RestaurantTotemDeviceModel restaurantTotemDeviceModel) : base(restaurantTotemDeviceModel != null)
        {
            RestaurantTotemDeviceModel = restaurantTotemDeviceModel;
        }

        public GetRestaurantTotemDeviceResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantTotemDevicesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count passes false with Count 0, while 4 passes true with Count 4.
        /// </summary>
        public GetRestaurantTotemDevicesCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetRestaurantTotemDevicesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateRestaurantTotemDeviceResponse : ResponseModel
    {
        public RestaurantTotemDeviceModel RestaurantTotemDeviceModel { get; set; }

        public AddOrUpdateRestaurantTotemDeviceResponse(RestaurantTotemDeviceModel restaurantTotemDeviceModel) : base(restaurantTotemDeviceModel != null)
        {
            RestaurantTotemDeviceModel = restaurantTotemDeviceModel;
        }

        /// <summary>
        /// Here code defaults to 0, so callers may supply just the exception and the base still
        /// receives a code.
        /// </summary>
        public AddOrUpdateRestaurantTotemDeviceResponse(Exception ex, int code = 0) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteRestaurantTotemDevicesResponse : ResponseModel
    {
        /// <summary>
        /// The bool reaches the base unchanged, and no payload is kept.
        /// </summary>
        public DeleteRestaurantTotemDevicesResponse(bool result) : base(result)
        {
        }

        public DeleteRestaurantTotemDevicesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
