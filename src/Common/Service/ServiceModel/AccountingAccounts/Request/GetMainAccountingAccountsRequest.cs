/*
 * Request with no fields for the main accounting accounts, answered by
 * GetMainAccountingAccountsResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.AccountingAccounts.Request
{
    public class GetMainAccountingAccountsRequest : IReturn<GetMainAccountingAccountsResponse>
    {

    }
}
