/*
 * Asks to open an order on an existing table by id, with optional covers and creator. It also
 * implements IOpenRestaurantTableOrderRequest.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class OpenRestaurantTableOrderRequest : IReturn<OpenRestaurantTableOrderResponse>, IOpenRestaurantTableOrderRequest
{
    public long TableId { get; set; }
    public int? Covers { get; set; }
    public string? CreatedBy { get; set; }
    /// <summary>
    /// The constructor does not set ClientGuid, so it stays null unless assigned.
    /// </summary>
    public string? ClientGuid { get; set; }

    /// <summary>
    /// createdBy defaults to null when omitted.
    /// </summary>
    public OpenRestaurantTableOrderRequest(long tableId, int? covers, string? createdBy = null)
    {
        TableId = tableId;
        Covers = covers;
        CreatedBy = createdBy;
    }
}
