/*
 * Delete reply with no payload: it only hands the base either the bool outcome or the exception
 * and code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.AccountingAccounts.Response
{
    [Serializable]
    public class DeleteAccountingAccountsResponse : ResponseModel
    {
        public DeleteAccountingAccountsResponse(bool res) : base(res) { }
        public DeleteAccountingAccountsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
