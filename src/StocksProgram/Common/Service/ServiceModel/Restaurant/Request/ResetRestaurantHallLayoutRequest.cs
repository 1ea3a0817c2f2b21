using System;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The ResetRestaurantHallLayoutRequest Class member.
    /// </summary>
    [Serializable]
    public class ResetRestaurantHallLayoutRequest : IReturn<ResetRestaurantHallLayoutResponse>
    {
        /// <summary>
        /// Gets or sets the value of the HallId
        /// </summary>
        public long HallId { get; set; }

        /// <summary>
        /// The ResetRestaurantHallLayoutRequest.
        /// </summary>
        public ResetRestaurantHallLayoutRequest(long hallId)
        {
            // HallId is a plain long, so a reset always names a hall. By contrast,
            // AddRestaurantTableOnTheFlyRequest allows a null hall id.
            HallId = hallId;
        }
    }
}
