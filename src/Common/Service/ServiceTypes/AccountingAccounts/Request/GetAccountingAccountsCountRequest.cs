/*
 * Request for the number of accounting accounts matching an AccountingAccountFilter; its reply,
 * GetAccountingAccountsCountResponse, turns a nullable count into a flag and an int.
 */
using Common.Interface.Filter;
using Common.Model.Filter;
using Common.Service.ServiceModel.AccountingAccounts.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.AccountingAccounts.Request
{
    [Serializable]
    public class GetAccountingAccountsCountRequest : IReturn<GetAccountingAccountsCountResponse>
    {
        public AccountingAccountFilter Filter { get; set; }
        public GetAccountingAccountsCountRequest(AccountingAccountFilter filter)
        {
            this.Filter = filter;
        }
    }
}
