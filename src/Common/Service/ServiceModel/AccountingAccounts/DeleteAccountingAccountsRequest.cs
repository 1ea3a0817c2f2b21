/*
 * Delete request holding one accounting account model; with no declared constructor, callers set
 * the property after construction.
 */
using Common.Model;
using Common.Service.ServiceModel.AccountingAccounts.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.AccountingAccounts
{
    public class DeleteAccountingAccountsRequest : IReturn<DeleteAccountingAccountsResponse>
    {
        public AccountingAccountsModel AccountingAccountsModel { get; set; }
    }
}
