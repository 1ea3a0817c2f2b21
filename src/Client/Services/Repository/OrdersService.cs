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
                var resp = _service.EncryptedClient.Post(new GetOrdersRequest(filter));
                return resp;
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
                var resp = _service.EncryptedClient.Post(new GetOrderRequest(orderId));
                return resp;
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
                var resp = _service.EncryptedClient.Post(new AddOrUpdateOrderRequest(orderModel));
                return resp;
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
                var resp = _service.EncryptedClient.Post(new DeleteOrdersRequest(orderModels));
                return resp;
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
                return resp.OrderCode;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }

        }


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
                var resp = _service.EncryptedClient.Post(new GetPreOrderRequest(supplierId, warehouseId,loadPromo,loadMrp,departmentId));
                return resp;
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
                var resp = _service.EncryptedClient.Post(new MargeOrdersRequest(orderModelsId));
                return resp;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return new MargeOrdersResponse(ex,0);
            }
        }
    }
}
