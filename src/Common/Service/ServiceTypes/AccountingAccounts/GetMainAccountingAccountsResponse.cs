/*
 * Reply for the main accounting accounts, holding either the result array or the exception and
 * code handed to the base.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.AccountingAccounts
{
    [Serializable]
    public class GetMainAccountingAccountsResponse : ResponseModel
    {

        public AccountingAccountsModel[] AccountingAccountsModels { get; set; }
        /// <summary>
        /// Any non-null array, even an empty one, passes true to the base; null passes false and
        /// leaves the property null.
        /// </summary>
        public GetMainAccountingAccountsResponse(AccountingAccountsModel[] accountingAccountsModels) : base(accountingAccountsModels != null)
        {
            AccountingAccountsModels = accountingAccountsModels;
        }
        public GetMainAccountingAccountsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
