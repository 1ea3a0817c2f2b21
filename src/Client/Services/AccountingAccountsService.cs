/*
 * Client calls that post filtered accounting-account queries through the encrypted client and
 * unwrap one property of each reply. Any exception is logged and turned into null for the list or
 * 0 for the count. A null reply also throws and is caught, so a failed count and a true count of
 * zero look the same to the caller.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.AccountingAccounts;
using Common.Service.ServiceModel.AccountingAccounts.Request;

namespace Client.Services
{
    public partial class Service
    {
        public AccountingAccountsModel[] GetAccountingAccounts(AccountingAccountFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetAccountingAccountsRequest(filter));

                // The array is returned as received; the response's Result flag is not checked
                // here.
                return serviceResponse.AccountingAccountsModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public int GetAccountingAccountsCount(AccountingAccountFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetAccountingAccountsCountRequest(filter));

                return serviceResponse.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }
    }
}
