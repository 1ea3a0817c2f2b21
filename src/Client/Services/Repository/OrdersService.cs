/*
 * Order operations are sent to the server through _service.EncryptedClient: listing, counting,
 * fetching one, saving, deleting, getting an order code, building a pre-order, merging, and
 * looking up item references. Each method builds one request, posts it once, and either returns
 * the reply or reads one field from it. Failures are caught and logged with Logger.Error, and most
 * methods then return null or 0. MargeOrders instead returns a response built from the exception,
 * so its callers always get an object back.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Items;
using Common.Service.ServiceModel.Items.Response;
using Common.Service.ServiceModel.Orders;

namespace Client.Services
{
    public partial class Service
    {
        public GetOrdersResponse GetOrders(OrdersFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetOrdersRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public GetOrderResponse GetOrder(long orderId)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetOrderRequest(orderId));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }


        }
        public int GetOrdersCount(OrdersFilter filter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetOrdersCountRequest(filter));
                // A null reply makes Count throw inside the try, so it is also reported as 0.
                return resp.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return 0;
            }
        }

        public AddOrUpdateOrderResponse AddOrUpdateOrders(OrderModel orderModel)
        {
            try
            {
                return _service.EncryptedClient.Post(new AddOrUpdateOrderRequest(orderModel));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public DeleteOrdersResponse DeleteOrders(OrderModel[] orderModels)
        {
            try
            {
                return _service.EncryptedClient.Post(new DeleteOrdersRequest(orderModels));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public string GetOrderCode()
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetOrderCodeRequest());
                // Only the code string is passed on; null means the call or the read of the reply
                // failed.
                return resp.OrderCode;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }

        }


        /// <summary>
        /// Both GetItemRef overloads post a GetItemReferenceRequest, built either from a supplier
        /// id and reference text or from a reference id alone, and both return the reply's
        /// ItemRefModel or null.
        /// </summary>
        public ItemReferenceModel GetItemRef(long suppId, string reference)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetItemReferenceRequest(suppId,reference));
                return resp.ItemRefModel;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }
        public ItemReferenceModel GetItemRef(long referenceId)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetItemReferenceRequest(referenceId));
                return resp.ItemRefModel;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }
        public GetPreOrderResponse GetPreOrder(long supplierId, long warehouseId, bool loadPromo,bool loadMrp,long? departmentId)
        {
            try
            {
                // The five arguments go into the request in the order received; departmentId may
                // be null and is passed on as-is.
                return _service.EncryptedClient.Post(new GetPreOrderRequest(supplierId, warehouseId,loadPromo,loadMrp,departmentId));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }
        public MargeOrdersResponse MargeOrders(long[] orderModelsId)
        {
            try
            {
                return _service.EncryptedClient.Post(new MargeOrdersRequest(orderModelsId));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                // Instead of null, this returns a MargeOrdersResponse built from the exception and
                // 0, so callers can read the reply without a null check.
                return new MargeOrdersResponse(ex,0);
            }
        }
    }
}
