/*
 * Reply carrying ItemLeadgerEntryModel records. The array constructor passes its non-null test to
 * ResponseModel, so an empty array still gives true, and the exception constructor leaves the
 * array null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLeadgerEntry.Response
{
    [Serializable]
    public class GetItemLeadgerEntryResponse : ResponseModel
    {
        public ItemLeadgerEntryModel[] ItemLeadgerEntryModels { get; set; }

        public GetItemLeadgerEntryResponse(ItemLeadgerEntryModel[] itemLeadgerEntryModels) : base(itemLeadgerEntryModels != null)
        {
            ItemLeadgerEntryModels = itemLeadgerEntryModels;
        }

        public GetItemLeadgerEntryResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
