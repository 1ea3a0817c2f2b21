/*
 * Reply that echoes one BalanceModel. A null model passes false to ResponseModel, and the
 * exception constructor forwards the exception and code, leaving BalanceModel null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class AddOrUpdateBalanceResponse : ResponseModel
    {
        public BalanceModel BalanceModel { get; set; }

        public AddOrUpdateBalanceResponse(BalanceModel balanceModel) : base(balanceModel != null)
        {
            BalanceModel = balanceModel;
        }

        public AddOrUpdateBalanceResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
