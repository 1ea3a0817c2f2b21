/*
 * Count reply built from a nullable int. HasValue goes to ResponseModel and GetValueOrDefault goes
 * to Count, so null yields Count 0 with false.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetImportedBufferDistinctCountResponse : ResponseModel
    {
        public int Count { get; set; }

        public GetImportedBufferDistinctCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetImportedBufferDistinctCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

}
