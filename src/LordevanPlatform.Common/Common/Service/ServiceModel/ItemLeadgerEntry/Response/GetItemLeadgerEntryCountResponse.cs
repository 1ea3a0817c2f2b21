/*
 * Count reply built from a nullable int. HasValue decides what ResponseModel receives and
 * GetValueOrDefault fills Count, so null gives Count 0 and false.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLeadgerEntry.Response
{
    [Serializable]
    public class GetItemLeadgerEntryCountResponse : ResponseModel
    {
        public int Count { get; set; }

        public GetItemLeadgerEntryCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetItemLeadgerEntryCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
