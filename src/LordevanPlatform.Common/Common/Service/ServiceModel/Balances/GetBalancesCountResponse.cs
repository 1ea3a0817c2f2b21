/*
 * Count reply whose nullable constructor turns null into Count 0 and passes false to
 * ResponseModel. A count of 7 gives Count 7 and passes true.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetBalancesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        public GetBalancesCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetBalancesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
