/*
 * Posts cash-barrier list and count requests built from the filter and returns each response
 * object unchanged. Callers read the payload and Result themselves; null means the post threw, and
 * the exception has already been logged.
 */
using System;
using Common.Helper;
using Common.Model.Filter;
using Common.Service.ServiceModel.CashBarrier.Request;
using Common.Service.ServiceModel.CashBarrier.Response;

namespace Client.Services
{
    public partial class Service
    {
        public GetCashBarrierResponse GetCashBarriers(CashBarrierFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetCashBarrierRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public GetCashBarrierCountResponse GetCashBarriersCount(CashBarrierFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetCashBarrierCountRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
    }
}
