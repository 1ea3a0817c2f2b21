/*
 * Sell promotion list, count, delete and save calls, plus helpers that take a new promo code from
 * the numeration service and load in-use items with pricing. Each is a single Post through the
 * encrypted client. Errors go to Logger.DebugError rather than Logger.Error and are replaced by an
 * error response, 0, false, null or an empty string.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Items.Response;
using Common.Service.ServiceModel.Numerations.Request;
using Common.Service.ServiceModel.Numerations.Response;
using Common.Service.ServiceModel.SellPromo.Request;
using Common.Service.ServiceModel.SellPromo.Response;
using ServiceStack;
using System;
using System.Linq;

namespace Client.Services
{
    public partial class Service
    {
        public GetSellPromoResponse GetSellPromos(SellPromoFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetSellPromoRequest(filter));
        }
        catch (Exception e)
        {
            Logger.DebugError(e);
            return new GetSellPromoResponse(e, 0);
        }
    }

    public int GetSellPromosCount(SellPromoFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetSellPromoCountRequest(filter)).Count;
        }
        catch (Exception e)
        {
            Logger.DebugError(e);
            return 0;
        }
    }

    public bool DeleteSellPromos(SellPromoModel[] sellPromos)
    {
        try
        {
            // Only the IDs of the given promos are sent. A null array or a null element throws
            // inside the try and yields false.
            return _service.EncryptedClient.Post(new DeleteSellPromosRequest(sellPromos.Select(t => t.ID).ToArray())).Result;
        }
        catch (Exception e)
        {
            Logger.DebugError(e);
            return false;
        }
    }

    public AddOrUpdateSellPromoResponse AddOrUpdateSellPromo(SellPromoModel sellPromo)
    {
        try
        {
            return _service.EncryptedClient.Post(new AddOrUpdateSellPromoRequest(sellPromo));
        }
        catch (Exception e)
        {
            Logger.DebugError(e);
            return new AddOrUpdateSellPromoResponse(e, 0);
        }
    }

    public string TakeSellPromoCode()
    {
        try
        {
            // Takes the next number of the SELL_PROMO numeration from the server.
            var numerationResponse = _service.EncryptedClient.Post(new TakeNumerationRequest(Common.Enum.NumerationType.SELL_PROMO, true));
            // An empty string means no code was obtained, whether the server reported failure or
            // the call threw.
            return numerationResponse.Result ? numerationResponse.NumerationsModel.GetNumerationCode() : "";
        }
        catch (Exception e)
        {
            Logger.DebugError(e);
            return "";
        }
    }

    public ItemModel[] GetItems()
    {
        try
        {
            // Requests only items in the IN_USE state, with pricing info included; the three false
            // filter flags are passed through as they are.
            var itemsResponse = _service.EncryptedClient.Post(new Common.Service.ServiceModel.Items.GetItemsRequest(new ItemsFilter(false, false, false)
            {
                WithPricingInfo = true,
                ItemsState = Common.Enum.ItemsState.IN_USE,
            }));
            // Returns null when the server's Result flag is false, the same as on an exception.
            return itemsResponse.Result ? itemsResponse.ItemModels : null;
        }
        catch (Exception e)
        {
            Logger.DebugError(e);
            return null;
        }
    }
}
}
