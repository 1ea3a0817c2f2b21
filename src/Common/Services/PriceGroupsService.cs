/*
 * Client-side calls for price groups: filtered list, count, add-or-update and bulk delete, each
 * sent as one request through the encrypted client. The list and count take the same filter type.
 * Errors from the Post are logged and mapped to null, 0 or false rather than passed on to the
 * caller.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.PriceGroups.Request;
using Common.Service.ServiceModel.PriceGroups.Response;
using ServiceStack;
using System;

namespace Client.Services
{
    public partial class Service
    {
        public PriceGroupsModel[] GetPriceGroups(PriceGroupsFilter filter)
    {
        try
        {
            // Returns only the models array from the reply, and null can mean the call failed.
            return _service.EncryptedClient.Post(new GetPriceGroupsRequest(filter)).PriceGroupsModels;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public int GetPriceGroupsCount(PriceGroupsFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetPriceGroupsCountRequest(filter)).Count;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return 0;
        }
    }

    public PriceGroupsModel AddOrUpdatePriceGroup(PriceGroupsModel priceGroupsModel)
    {
        try
        {
            // Returns the model the server sends back rather than the argument that was passed in.
            return _service.EncryptedClient.Post(new AddOrUpdatePriceGroupsRequest(priceGroupsModel)).PriceGroupsModel;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public bool DeletePriceGroups(PriceGroupsModel[] priceGroupsModels)
    {
        try
        {
            return _service.EncryptedClient.Post(new DeletePriceGroupsRequest(priceGroupsModels)).Result;
        }
        catch (Exception e)
        {
            // False covers both a server refusal and any exception raised while sending or reading
            // the request.
            Logger.Error(e);
            return false;
        }
    }
}
}
