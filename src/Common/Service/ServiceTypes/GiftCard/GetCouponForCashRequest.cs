/*
 * Request carrying a coupon code string, answered by GetCouponForCashResponse with a CouponModel
 * or a failure.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetCouponForCashRequest : IReturn<GetCouponForCashResponse>
    {
        public string Code { get; set; }
        public GetCouponForCashRequest(string code)
        {
            Code = code;
        }
    }
}
