/*
 * Client calls for accounting leadger entries. The list call hands back the whole response, so the
 * caller reads its fields and Result flag, while the count call unwraps Count. On any exception
 * both log it and return null or 0 respectively.
 */
using System;
using Common.Helper;
using Common.Model.Filter;
using Common.Service.ServiceModel.AccountingLeadgerEntry;

namespace Client.Services
{
    public partial class Service
    {
        public GetAccountingLeadgerEntryResponse GetAccountingLeadgerEntries(AccountingLeadgerEntryFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetAccountingLeadgerEntryRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public int GetAccountingLeadgerEntryCount(AccountingLeadgerEntryFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetAccountingLeadgerEntryCountRequest(filter));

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
