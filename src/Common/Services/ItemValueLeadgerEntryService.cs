/*
 * Fetches item value ledger entries, their count and a summary from the remote endpoint through
 * _service.EncryptedClient. It logs any exception and returns null or 0 in its place. The
 * LeadgerEntryModel alias shortens the long request and response type names.
 */
using Common.Helper;
using Common.Model.Filter;
using System;
using LeadgerEntryModel = Common.Service.ServiceModel.ItemValueLeadgerEntry;
namespace Client.Services
{
    public partial class Service
    {
        public LeadgerEntryModel.Response.GetItemValueLeadgerEntryResponse GetItemValueLeadgerEntry(ItemValueLeadgerEntryFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new LeadgerEntryModel.Request.GetItemValueLeadgerEntryRequest(filter));
            }
            catch(Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// A failed call returns 0, which looks the same as a filter that matches no entries.
        /// </summary>
        public int GetItemValueLeadgerEntryCount(ItemValueLeadgerEntryFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new LeadgerEntryModel.Request.GetItemValueLeadgerEntryCountRequest(filter)).Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }
        /// <summary>
        /// The summary request and response types sit directly under the aliased namespace, not in
        /// its Request or Response subnamespaces.
        /// </summary>
        public LeadgerEntryModel.GetSummaryItemValueLegerEntryResponse GetSummaryItemValueLegerEntry(ItemValueLeadgerEntryFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new LeadgerEntryModel.GetSummaryItemValueLegerEntryRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
    }
}
