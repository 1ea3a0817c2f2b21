/*
 * Reply listing accounting accounts, built from the result array or from an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.AccountingAccounts.Response
{
    [Serializable]
    public class GetAccountingAccountsResponse : ResponseModel
    {
        public AccountingAccountsModel[] AccountingAccountsModels { get; set; }
        /// <summary>
        /// The base gets true for any non-null array, including an empty one; null gives false with
        /// the property left null.
        /// </summary>
        public GetAccountingAccountsResponse(AccountingAccountsModel[] accountingAccountsModels) : base(accountingAccountsModels != null)
        {
            AccountingAccountsModels = accountingAccountsModels;
        }
        public GetAccountingAccountsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
