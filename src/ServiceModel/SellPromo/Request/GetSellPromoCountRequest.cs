/*
 * Request for how many sell promos match a SellPromoFilter, answered with
 * GetSellPromoCountResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.SellPromo.Request
{
    [System.Serializable]
    public class GetSellPromoCountRequest : IReturn<Response.GetSellPromoCountResponse>
    {
        public SellPromoFilter Filter { get; set; }

        public GetSellPromoCountRequest(SellPromoFilter filter)
        {
            Filter = filter; 
        }
    }
}
