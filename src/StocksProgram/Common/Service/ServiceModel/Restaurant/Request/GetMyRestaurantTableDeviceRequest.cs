using System;
using ServiceStack;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetMyRestaurantTableDeviceRequest Class member.
    /// </summary>
    [Serializable]
    public class GetMyRestaurantTableDeviceRequest : IReturn<GetMyRestaurantTableDeviceResponse>
    {
        /// <summary>
        /// The GetMyRestaurantTableDeviceRequest.
        /// </summary>
        public GetMyRestaurantTableDeviceRequest()
        {
        }
    }
}
