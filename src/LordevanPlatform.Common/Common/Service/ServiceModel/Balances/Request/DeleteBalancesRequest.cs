/*
 * ServiceStack request carrying an array of BalanceModel, stored as given, whose declared reply is
 * DeleteBalancesResponse.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.Balances
{
    [System.Serializable]
    public class DeleteBalancesRequest : IReturn<DeleteBalancesResponse>
    {
        public BalanceModel[] BalanceModels { get; set; }

        public DeleteBalancesRequest(BalanceModel[] balanceModels)
        {
            BalanceModels = balanceModels;
        }
    }
}
