using System;
using ServiceStack;
using Common.Model;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The DeleteRestaurantPrintersRequest Class member.
    /// </summary>
    [Serializable]
    public class DeleteRestaurantPrintersRequest : IReturn<DeleteRestaurantPrintersResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantPrinterModels
        /// </summary>
        public RestaurantPrinterModel[] RestaurantPrinterModels { get; set; }

        /// <summary>
        /// The DeleteRestaurantPrintersRequest.
        /// </summary>
        public DeleteRestaurantPrintersRequest(RestaurantPrinterModel[] restaurantPrinterModels)
        {
            // Printers are removed by passing their models. The array is stored as given, so null
            // or empty input reaches the service unchanged.
            RestaurantPrinterModels = restaurantPrinterModels;
        }
    }
}
