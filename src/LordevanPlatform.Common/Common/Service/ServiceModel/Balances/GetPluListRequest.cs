/*
 * ServiceStack request keyed by a balance id and a price group id, both stored as given, that
 * returns GetPluListResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Balances
{
    [System.Serializable]
    public class GetPluListRequest : IReturn<GetPluListResponse>
    {
        public long BalanceId { get; set; }
        public long PriceGroupId { get; set; }

        public GetPluListRequest(long balanceId, long priceGroupId)
        {
            BalanceId = balanceId;
            PriceGroupId = priceGroupId;
        }
    }
}
