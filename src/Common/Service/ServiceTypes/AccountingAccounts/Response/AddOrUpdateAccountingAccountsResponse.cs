/*
 * Reply to an add-or-update of an accounting account, holding the resulting model or, through the
 * second constructor, an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.AccountingAccounts.Response
{
    [Serializable]
    public class AddOrUpdateAccountingAccountsResponse : ResponseModel
    {
        public AccountingAccountsModel AccountingAccountsModel { get; set; }

        /// <summary>
        /// Passes true to the base only when a model is supplied; a null model gives false and
        /// leaves the property null.
        /// </summary>
        public AddOrUpdateAccountingAccountsResponse(AccountingAccountsModel accountingAccountsModel) : base(accountingAccountsModel != null)
        {
            this.AccountingAccountsModel = accountingAccountsModel;
        }

        public AddOrUpdateAccountingAccountsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
