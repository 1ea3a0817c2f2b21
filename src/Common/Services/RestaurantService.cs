/*
 * Counts, adds or updates, and deletes restaurant totem devices through
 * _service.EncryptedClient.Post. Each exception is logged and replaced by a fallback value of the
 * method's return type.
 */
using Common.Helper;
using Common.Model;
using Common.Service.ServiceHelper;
using Common.Service.ServiceModel.Restaurant.Request;
using Common.Service.ServiceModel.Restaurant.Response;
using System;

namespace Client.Services
{
  public partial class Service
  {
    public int GetRestaurantTotemDevicesCount(Common.Model.Filter.RestaurantTotemDevicesFilter filter)
    {
      try
      {
        // A failure returns 0, which looks the same as a filter that matches no devices.
        return _service.EncryptedClient.Post(new GetRestaurantTotemDevicesCountRequest(filter)).Count;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return 0;
      }
    }
    public AddOrUpdateRestaurantTotemDeviceResponse AddOrUpdateRestaurantTotemDevice(RestaurantTotemDeviceModel model)
    {
      try
      {
        return _service.EncryptedClient.Post(new AddOrUpdateRestaurantTotemDeviceRequest(model));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          // Unlike the add/update fallbacks in the item service, this response is built from the
          // exception alone.
          return new AddOrUpdateRestaurantTotemDeviceResponse(ex);
      }
    }
    public bool DeleteRestaurantTotemDevices(RestaurantTotemDeviceModel[] models)
    {
      try
      {
        // All given devices are sent in one delete request, and false is returned both for a
        // server-reported failure and for a thrown exception.
        return _service.EncryptedClient.Post(new DeleteRestaurantTotemDevicesRequest(models)).Result;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return false;
      }
    }
  }
}
