using System;
using ServiceStack;
using Common.Service.ServiceModel.Restaurant.Response;
using StandardHelper.Models.Services.Interfaces;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The AddRestaurantTableOnTheFlyRequest Class member.
    /// </summary>
    [Serializable]
    public class AddRestaurantTableOnTheFlyRequest : IReturn<AddRestaurantTableOnTheFlyResponse>, IAddRestaurantTableOnTheFlyRequest
    {
        /// <summary>
        /// Gets or sets the value of the HallId
        /// </summary>
        public long? HallId { get; set; }

        /// <summary>
        /// Gets or sets the value of the Table
        /// </summary>
        public string Table { get; set; }

        /// <summary>
        /// Gets or sets the value of the Seats
        /// </summary>
        public int Seats { get; set; }

        /// <summary>
        /// This is false unless the caller passes true to the constructor.
        /// </summary>
        public bool OnlyForThisService { get; set; }

        /// <summary>
        /// Gets or sets the value of the CreatedBy
        /// </summary>
        public string CreatedBy { get; set; }


        /// <summary>
        /// The AddRestaurantTableOnTheFlyRequest.
        /// </summary>
        public AddRestaurantTableOnTheFlyRequest(long? hallId, string table, int seats, bool onlyForThisService = false, string createdBy = null)
        {
            // HallId may be null here, unlike the plain long hall id in
            // ResetRestaurantHallLayoutRequest. Seats is not range-checked, so zero or negative
            // values pass through.
            HallId = hallId;
            Table = table;
            Seats = seats;
            OnlyForThisService = onlyForThisService;

            // This stays null when the caller names no user. The constructor never fills one in.
            CreatedBy = createdBy;
        }
    }
}
