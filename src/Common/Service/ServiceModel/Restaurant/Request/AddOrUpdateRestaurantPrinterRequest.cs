using System;
using ServiceStack;
using Common.Model;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The AddOrUpdateRestaurantPrinterRequest Class member.
    /// </summary>
    [Serializable]
    public class AddOrUpdateRestaurantPrinterRequest : IReturn<AddOrUpdateRestaurantPrinterResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantPrinterModel
        /// </summary>
        public RestaurantPrinterModel RestaurantPrinterModel { get; set; }

        /// <summary>
        /// The AddOrUpdateRestaurantPrinterRequest.
        /// </summary>
        public AddOrUpdateRestaurantPrinterRequest(RestaurantPrinterModel restaurantPrinterModel)
        {
            // Add and update share this single request. Nothing here tells a new printer from an
            // existing one, and a null model is stored as given.
            RestaurantPrinterModel = restaurantPrinterModel;
        }
    }
}
