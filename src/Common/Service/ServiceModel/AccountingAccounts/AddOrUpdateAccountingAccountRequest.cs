/*
 * Request carrying one accounting account model to add or update; its IReturn marker tells a
 * ServiceStack typed client to read AddOrUpdateAccountingAccountsResponse as the reply.
 */
using Common.Model;
using Common.Service.ServiceModel.AccountingAccounts.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.AccountingAccounts
{
    public class AddOrUpdateAccountingAccountsRequest : IReturn<AddOrUpdateAccountingAccountsResponse>
    {
        public AccountingAccountsModel AccountingAccountsModel { get; set; }
        public AddOrUpdateAccountingAccountsRequest(AccountingAccountsModel accountingAccountsModel)
        {
            this.AccountingAccountsModel = accountingAccountsModel;
        }
    }
}
