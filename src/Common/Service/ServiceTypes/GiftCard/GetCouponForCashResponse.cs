/*
 * Reply carrying one CouponModel for a code lookup, or an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetCouponForCashResponse : ResponseModel
    {
        public CouponModel CouponModel { get; set; }
        /// <summary>
        /// The base gets true only for a non-null coupon, so an unknown code gives false and a null
        /// CouponModel.
        /// </summary>
        public GetCouponForCashResponse(CouponModel model) : base(model != null)
        {
            this.CouponModel = model;
        }
        public GetCouponForCashResponse(Exception ex, int code) : base(ex, code) { }
    }
}
