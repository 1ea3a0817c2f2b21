/*
 * ServiceStack request carrying one BalanceModel, stored as given, with AddOrUpdateBalanceResponse
 * declared through IReturn as the reply.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.Balances
{
    [System.Serializable]
    public class AddOrUpdateBalanceRequest : IReturn<AddOrUpdateBalanceResponse>
    {
        public BalanceModel BalanceModel { get; set; }

        public AddOrUpdateBalanceRequest(BalanceModel balanceModel)
        {
            BalanceModel = balanceModel;
        }
    }
}
