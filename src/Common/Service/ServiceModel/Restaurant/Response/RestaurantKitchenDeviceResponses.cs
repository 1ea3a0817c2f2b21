/*
 * Replies for restaurant kitchen device calls: list, single device, count, add-or-update and
 * delete. Payload replies set Result from whether their model or array is non-null, the count
 * reply from whether a count was given, and the delete reply from its flag. Exception constructors
 * give Result false with the code and the exception's message.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class GetRestaurantKitchenDevicesResponse : ResponseModel
    {
        public RestaurantKitchenDeviceModel[] RestaurantKitchenDeviceModels { get; set; }

        /// <summary>
        /// Any non-null array, even an empty one, gives Result true.
        /// </summary>
        public GetRestaurantKitchenDevicesResponse(RestaurantKitchenDeviceModel[] restaurantKitchenDeviceModels) : base(restaurantKitchenDeviceModels != null)
        {
            RestaurantKitchenDeviceModels = restaurantKitchenDeviceModels;
        }

        public GetRestaurantKitchenDevicesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantKitchenDeviceResponse : ResponseModel
    {
        public RestaurantKitchenDeviceModel RestaurantKitchenDeviceModel { get; set; }

        public GetRestaurantKitchenDeviceResponse(RestaurantKitchenDeviceModel restaurantKitchenDeviceModel) : base(restaurantKitchenDeviceModel != null)
        {
            RestaurantKitchenDeviceModel = restaurantKitchenDeviceModel;
        }

        public GetRestaurantKitchenDeviceResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantKitchenDevicesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives Result false and Count 0; 4 gives Result true and Count 4, so read
        /// Count only after checking Result.
        /// </summary>
        public GetRestaurantKitchenDevicesCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetRestaurantKitchenDevicesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateRestaurantKitchenDeviceResponse : ResponseModel
    {
        public RestaurantKitchenDeviceModel RestaurantKitchenDeviceModel { get; set; }

        public AddOrUpdateRestaurantKitchenDeviceResponse(RestaurantKitchenDeviceModel restaurantKitchenDeviceModel) : base(restaurantKitchenDeviceModel != null)
        {
            RestaurantKitchenDeviceModel = restaurantKitchenDeviceModel;
        }

        /// <summary>
        /// code defaults to 0 here, so the reply can be built from the exception alone; the other
        /// exception constructors in this file need a code.
        /// </summary>
        public AddOrUpdateRestaurantKitchenDeviceResponse(Exception ex, int code = 0) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteRestaurantKitchenDevicesResponse : ResponseModel
    {
        public DeleteRestaurantKitchenDevicesResponse(bool result) : base(result)
        {
        }

        public DeleteRestaurantKitchenDevicesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
