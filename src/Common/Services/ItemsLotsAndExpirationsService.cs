/*
 * Reads item lots and expirations and their count, and sends batches of lot and expiration
 * updates. Each call goes through _service.EncryptedClient.Post, and any exception is logged and
 * replaced by null, 0 or false.
 */
using Common.Helper;
using Common.Model.Filter;
using Common.Service.ServiceModel.Items;
using Common.Service.ServiceModel.ItemsLotsAndExpirations;
using System;
using ServiceHelper =Common.Service.ServiceHelper;
using Model =Common.Model;
namespace Client.Services
{
  public partial class Service
  {

    public GetItemLotsAndExpirationsResponse GetItemLotsAndExpirations(ItemLotsAndExpirationsFilter filter)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemLotsAndExpirationsRequest(filter));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }

    /// <summary>
    /// A failure returns 0, the same value as a filter with no matching lots.
    /// </summary>
    public int GetItemLotsAndExpirationsCount(ItemLotsAndExpirationsFilter filter)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemLotsAndExpirationsCountRequest(filter)).Count;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return 0;
      }
    }

    /// <summary>
    /// The whole array goes in one request and only the Result flag comes back, so false covers
    /// both a server-reported failure and a thrown exception.
    /// </summary>
    public bool UpdateLotAndExp(Model.ItemLotsAndExpirationModel[] listToUpd)
    {
      try
      {
        return _service.EncryptedClient.Post(new UpdateLotAndExpRequest(listToUpd)).Result;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return false;
      }
    }

  }
}
