/*
 * Wraps the client's restaurant calls to the server: each method builds a request object, sends it
 * through the shared `_service.EncryptedClient` and unwraps the field it needs from the response.
 * All calls use `Post` except the sold-out item listing, which uses `Get`. Every method catches
 * any exception, logs it through `Logger.Error` and returns a fallback instead of rethrowing. The
 * fallback depends on the group: null for most model lookups, an empty array for format and
 * sold-out listings, 0 for counts, false for deletes, and a response built from the exception for
 * order closing and device saves. The methods share no state beyond `_service` and `Logger`, so
 * they can be called in any order.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Request;
using Common.Service.ServiceModel.Restaurant.Response;
using System;
using System.Linq;

namespace Client.Services
{
    public partial class Service
    {
        /// <summary>
        /// Reads `RestaurantPrinterModels` straight off the response without checking a `Result`
        /// flag. A null response throws `NullReferenceException` inside the try and becomes null,
        /// so callers get null both on failure and when the server sends no array, and must
        /// null-check before iterating.
        /// </summary>
        public RestaurantPrinterModel[] GetRestaurantPrinters(RestaurantPrintersFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantPrintersRequest(filter)).RestaurantPrinterModels;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Single printer lookup by id. Null means the call failed, the response was null or the
        /// server returned no model; these cases cannot be told apart here.
        /// </summary>
        public RestaurantPrinterModel GetRestaurantPrinter(Int64 id)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantPrinterRequest(id)).RestaurantPrinterModel;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// A failed call returns 0, the same value as a filter that matches nothing. Paging code
        /// therefore sees a failure as an empty result.
        /// </summary>
        public Int32 GetRestaurantPrintersCount(RestaurantPrintersFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantPrintersCountRequest(filter)).Count;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return 0;
            }
        }

        /// <summary>
        /// Returns the model echoed back by the server, which may differ from the one passed in,
        /// for example by carrying an assigned id. Null means the save could not be confirmed.
        /// </summary>
        public RestaurantPrinterModel AddOrUpdateRestaurantPrinter(RestaurantPrinterModel model)
        {
            try
            {
                return _service.EncryptedClient.Post(new AddOrUpdateRestaurantPrinterRequest(model)).RestaurantPrinterModel;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Passes the server's `Result` flag through; any exception, including a null response,
        /// becomes false.
        /// </summary>
        public Boolean DeleteRestaurantPrinters(RestaurantPrinterModel[] models)
        {
            try
            {
                return _service.EncryptedClient.Post(new DeleteRestaurantPrintersRequest(models)).Result;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Unlike the printer methods, this checks the response for null and `Result` before
        /// trusting `Formats`. A null response, `Result` false, null `Formats` and any exception
        /// all collapse to an empty array. Callers can enumerate without a null check but cannot
        /// tell a failure from "no formats".
        /// </summary>
        public RestaurantFormatModel[] GetRestaurantFormats(RestaurantFormatsFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new GetRestaurantFormatsRequest(filter));
                // Example: `Result` false with `Formats` filled in gives null here, and the line
                // below turns that into an empty array; the populated `Formats` is ignored.
                var result = response != null && response.Result ? response.Formats : null;
                return result ?? Array.Empty<RestaurantFormatModel>();
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return Array.Empty<RestaurantFormatModel>();
            }
        }

        public Int32 GetRestaurantFormatsCount(RestaurantFormatsFilter filter)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new GetRestaurantFormatsCountRequest(filter));
                // A null response or `Result` false both give 0, the same value as a real empty
                // count.
                return response != null && response.Result ? response.Count : 0;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return 0;
            }
        }

        /// <summary>
        /// The server answers with a `Formats` array rather than a single model, and the first
        /// element is taken as the saved format.
        /// </summary>
        public RestaurantFormatModel AddOrUpdateRestaurantFormat(RestaurantFormatModel format)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new AddOrUpdateRestaurantFormatRequest(format));
                // The `?.` guards a null `Formats`. An empty array gives null through
                // `FirstOrDefault`, so success with nothing echoed back looks the same as failure.
                return response != null && response.Result ? response.Formats?.FirstOrDefault() : null;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        public Boolean DeleteRestaurantFormats(RestaurantFormatModel[] formats)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new DeleteRestaurantFormatsRequest(formats));
                // Success requires a non-null response whose `Result` is true; everything else
                // reports false.
                return response != null && response.Result;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// The only call here sent with `Get` instead of `Post`. Its result handling matches
        /// `GetRestaurantFormats`: every failure path ends in an empty array.
        /// </summary>
        public RestaurantSoldOutItemModel[] GetRestaurantSoldOutItems()
        {
            try
            {
                var response = _service.EncryptedClient.Get(new GetRestaurantSoldOutItemsRequest());
                var result = response != null && response.Result ? response.SoldOutItems : null;
                return result ?? Array.Empty<RestaurantSoldOutItemModel>();
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return Array.Empty<RestaurantSoldOutItemModel>();
            }
        }

        /// <summary>
        /// The nullable `itemId` and `quantity` are passed to the request unchanged; what null
        /// means for each is decided by the server. The optional `createdBy` defaults to null.
        /// </summary>
        public RestaurantSoldOutItemModel[] SetRestaurantSoldOutItem(Int64? itemId, Double? quantity, Boolean available, String createdBy = null)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new SetRestaurantSoldOutItemRequest(itemId, quantity, available, createdBy));
                // `?:` has lower precedence than `&&` and `??`, so this reads as `(ok) ?
                // (SoldOutItems ?? empty) : null`. Success with no list gives an empty array,
                // while failure gives null, so the two can be distinguished, unlike in the getter
                // above.
                return response != null && response.Result ? response.SoldOutItems ?? Array.Empty<RestaurantSoldOutItemModel>() : null;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the raw response so callers can read the opened order and status fields
        /// themselves. An exception yields null, while a failed server reply comes back as a
        /// non-null response.
        /// </summary>
        public OpenRestaurantTableOrderResponse OpenRestaurantTableOrder(Int64 tableId, Int32? covers, String createdBy = null)
        {
            try
            {
                return _service.EncryptedClient.Post(new OpenRestaurantTableOrderRequest(tableId, covers, createdBy));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// On exception the catch builds a `CloseRestaurantOrderResponse` from the exception
        /// instead of returning null. Callers therefore get an object on that path, though a null
        /// returned by `Post` itself is still passed through.
        /// </summary>
        public CloseRestaurantOrderResponse CloseRestaurantOrder(Int64 orderId, Double additionalDiscount, String createdBy = null)
        {
            try
            {
                return _service.EncryptedClient.Post(new CloseRestaurantOrderRequest(orderId, additionalDiscount, createdBy));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return new CloseRestaurantOrderResponse(e);
            }
        }

        /// <summary>
        /// The caller builds the request, and it is forwarded unchanged. An exception yields null.
        /// </summary>
        public SplitPaymentResponse SplitPayment(SplitPaymentRequest request)
        {
            try
            {
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Same pass-through pattern as `SplitPayment`: the caller builds the request, and null
        /// means an exception occurred.
        /// </summary>
        public PrintRestaurantOrderRectificationResponse PrintRestaurantOrderRectification(PrintRestaurantOrderRectificationRequest request)
        {
            try
            {
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Forwards a caller-built request, and null means an exception occurred. Any partial
        /// kitchen-send outcome is only visible in a non-null response.
        /// </summary>
        public SendRestaurantOrderToKitchenResponse SendRestaurantOrderToKitchen(SendRestaurantOrderToKitchenRequest request)
        {
            try
            {
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// `rowIds` is passed to the request as given; this method does not check it for null or
        /// empty.
        /// </summary>
        public ReprintRestaurantOrderResponse ReprintRestaurantOrder(Int64 orderId, Int64[] rowIds, String createdBy)
        {
            try
            {
                return _service.EncryptedClient.Post(new ReprintRestaurantOrderRequest(orderId, rowIds, createdBy));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Same unchecked unwrap as `GetRestaurantPrinters`: null covers both an exception and a
        /// response without a payment array.
        /// </summary>
        public RestaurantOrderPaymentModel[] GetRestaurantOrderPayments(RestaurantOrderPaymentsFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantOrderPaymentsRequest(filter)).RestaurantOrderPaymentModels;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Waiter device listing with the same null-on-failure contract as the printer listing.
        /// </summary>
        public RestaurantWaiterDeviceModel[] GetRestaurantWaiterDevices(RestaurantWaiterDevicesFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantWaiterDevicesRequest(filter)).RestaurantWaiterDeviceModels;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Single waiter device by id; null on failure or when no model is returned.
        /// </summary>
        public RestaurantWaiterDeviceModel GetRestaurantWaiterDevice(Int64 id)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantWaiterDeviceRequest(id)).RestaurantWaiterDeviceModel;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Failure returns 0, the same as an empty match.
        /// </summary>
        public Int32 GetRestaurantWaiterDevicesCount(RestaurantWaiterDevicesFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantWaiterDevicesCountRequest(filter)).Count;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return 0;
            }
        }

        /// <summary>
        /// Returns the full response instead of just the model, and the catch wraps the exception
        /// in a response object, the same as `CloseRestaurantOrder`.
        /// </summary>
        public AddOrUpdateRestaurantWaiterDeviceResponse AddOrUpdateRestaurantWaiterDevice(RestaurantWaiterDeviceModel model)
        {
            try
            {
                return _service.EncryptedClient.Post(new AddOrUpdateRestaurantWaiterDeviceRequest(model));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return new AddOrUpdateRestaurantWaiterDeviceResponse(e);
            }
        }

        /// <summary>
        /// Passes `Result` through; a null response throws inside the try and ends as false.
        /// </summary>
        public Boolean DeleteRestaurantWaiterDevices(RestaurantWaiterDeviceModel[] models)
        {
            try
            {
                return _service.EncryptedClient.Post(new DeleteRestaurantWaiterDevicesRequest(models)).Result;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Kitchen device listing; null on any failure, like the other device lists.
        /// </summary>
        public RestaurantKitchenDeviceModel[] GetRestaurantKitchenDevices(RestaurantKitchenDevicesFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantKitchenDevicesRequest(filter)).RestaurantKitchenDeviceModels;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Single kitchen device by id; null on failure or when no model is returned.
        /// </summary>
        public RestaurantKitchenDeviceModel GetRestaurantKitchenDevice(Int64 id)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantKitchenDeviceRequest(id)).RestaurantKitchenDeviceModel;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Failure returns 0, the same as an empty match.
        /// </summary>
        public Int32 GetRestaurantKitchenDevicesCount(RestaurantKitchenDevicesFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantKitchenDevicesCountRequest(filter)).Count;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return 0;
            }
        }

        /// <summary>
        /// Exceptions come back as a response built from the exception, not as null, like the
        /// waiter device save.
        /// </summary>
        public AddOrUpdateRestaurantKitchenDeviceResponse AddOrUpdateRestaurantKitchenDevice(RestaurantKitchenDeviceModel model)
        {
            try
            {
                return _service.EncryptedClient.Post(new AddOrUpdateRestaurantKitchenDeviceRequest(model));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return new AddOrUpdateRestaurantKitchenDeviceResponse(e);
            }
        }

        /// <summary>
        /// Passes `Result` through, with false for any exception.
        /// </summary>
        public Boolean DeleteRestaurantKitchenDevices(RestaurantKitchenDeviceModel[] models)
        {
            try
            {
                return _service.EncryptedClient.Post(new DeleteRestaurantKitchenDevicesRequest(models)).Result;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Table device listing; null on any failure.
        /// </summary>
        public RestaurantTableDeviceModel[] GetRestaurantTableDevices(RestaurantTableDevicesFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantTableDevicesRequest(filter)).RestaurantTableDeviceModels;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Single table device by id; null on failure or when no model is returned.
        /// </summary>
        public RestaurantTableDeviceModel GetRestaurantTableDevice(Int64 id)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantTableDeviceRequest(id)).RestaurantTableDeviceModel;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Failure returns 0, the same as an empty match.
        /// </summary>
        public Int32 GetRestaurantTableDevicesCount(RestaurantTableDevicesFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantTableDevicesCountRequest(filter)).Count;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return 0;
            }
        }

        /// <summary>
        /// Exceptions are wrapped in a response object, the same as the other device saves.
        /// </summary>
        public AddOrUpdateRestaurantTableDeviceResponse AddOrUpdateRestaurantTableDevice(RestaurantTableDeviceModel model)
        {
            try
            {
                return _service.EncryptedClient.Post(new AddOrUpdateRestaurantTableDeviceRequest(model));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return new AddOrUpdateRestaurantTableDeviceResponse(e);
            }
        }

        /// <summary>
        /// Passes `Result` through, with false for any exception.
        /// </summary>
        public Boolean DeleteRestaurantTableDevices(RestaurantTableDeviceModel[] models)
        {
            try
            {
                return _service.EncryptedClient.Post(new DeleteRestaurantTableDevicesRequest(models)).Result;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Totem device listing; null on any failure, matching the other device lists.
        /// </summary>
        public RestaurantTotemDeviceModel[] GetRestaurantTotemDevices(RestaurantTotemDevicesFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantTotemDevicesRequest(filter)).RestaurantTotemDeviceModels;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Single totem device by id, with the same unchecked unwrap: null covers both an exception
        /// and a response without a model.
        /// </summary>
        public RestaurantTotemDeviceModel GetRestaurantTotemDevice(Int64 id)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetRestaurantTotemDeviceRequest(id)).RestaurantTotemDeviceModel;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }
    }
}
