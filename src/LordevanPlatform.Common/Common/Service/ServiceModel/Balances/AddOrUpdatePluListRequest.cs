/*
 * ServiceStack request that pairs a balance id and a price group id with an array of PluModel, all
 * stored as given. IReturn names AddOrUpdatePluListResponse as the reply type.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.Balances
{
    [System.Serializable]
    public class AddOrUpdatePluListRequest : IReturn<AddOrUpdatePluListResponse>
    {
        public long BalanceId { get; set; }
        public long PriceGroupId { get; set; }

        public PluModel[] PluModels { get; set; }

        public AddOrUpdatePluListRequest(long balanceId, long priceGroupId, PluModel[] pluModels)
        {
            PluModels = pluModels;
            BalanceId = balanceId;
            PriceGroupId = priceGroupId;
        }
    }
}
