/*
 * Asks to open a restaurant table order for the offline flow. It carries a client GUID, an
 * optional existing table id, an optional new table model, optional covers and the creator. It
 * also implements IOpenRestaurantTableOrderOfflineRequest.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class OpenRestaurantTableOrderOfflineRequest : IReturn<OpenRestaurantTableOrderOfflineResponse>, IOpenRestaurantTableOrderOfflineRequest
{
    public string ClientGuid { get; set; }
    /// <summary>
    /// TableId and NewTable are both nullable, so either may be absent.
    /// </summary>
    public long? TableId { get; set; }
    public Common.Model.RestaurantOfflineTableModel? NewTable { get; set; }
    public int? Covers { get; set; }
    public string CreatedBy { get; set; }

    public OpenRestaurantTableOrderOfflineRequest()
    {
    }

    /// <summary>
    /// Copies all five values as given, without any checks.
    /// </summary>
    public OpenRestaurantTableOrderOfflineRequest(string clientGuid, long? tableId, Common.Model.RestaurantOfflineTableModel? newTable, int? covers, string createdBy)
    {
        ClientGuid = clientGuid;
        TableId = tableId;
        NewTable = newTable;
        Covers = covers;
        CreatedBy = createdBy;
    }
}
