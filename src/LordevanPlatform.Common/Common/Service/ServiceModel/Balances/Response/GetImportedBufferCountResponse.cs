/*
 * Count reply. A null count stores 0 and passes false to ResponseModel, while a count of 12 stores
 * 12 and passes true.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetImportedBufferCountResponse : ResponseModel
    {
        public int Count { get; set; }

        public GetImportedBufferCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetImportedBufferCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
