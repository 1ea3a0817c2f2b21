/*
 * Request that lists the IDs of the sell promos to delete, rather than whole models. The reply
 * carries only a flag.
 */
using Common.Model;
using Common.Service.ServiceModel.SellPromo.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.SellPromo.Request
{
    [System.Serializable]
    public class DeleteSellPromosRequest : IReturn<DeleteSellPromosResponse>
    {
        public long[] SellPromoIds { get; set; }

        public DeleteSellPromosRequest(long[] sellPromoIds)
        {
            SellPromoIds = sellPromoIds;
        }
    }
}
