/*
 * Request for the accounting accounts matching a filter; the filter is stored as given, and the
 * list comes back in GetAccountingAccountsResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.AccountingAccounts.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.AccountingAccounts
{
    [Serializable]
    public class GetAccountingAccountsRequest : IReturn<GetAccountingAccountsResponse>
    {
        public AccountingAccountFilter Filter { get; set; }

        public GetAccountingAccountsRequest(AccountingAccountFilter filter)
        {
            this.Filter = filter;
        }
    }
}
