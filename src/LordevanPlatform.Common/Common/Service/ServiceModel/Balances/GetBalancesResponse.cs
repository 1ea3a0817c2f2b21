/*
 * Reply holding an array of BalanceModel. Its base receives true exactly when the array is
 * non-null, so an empty array still passes true.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetBalancesResponse : ResponseModel
    {
        public BalanceModel[] BalanceModels { get; set; }

        public GetBalancesResponse(BalanceModel[] balanceModels) : base(balanceModels != null)
        {
            BalanceModels = balanceModels;
        }

        public GetBalancesResponse(Exception ex, int code) : base(ex, code) { }
    }
}
