/*
 * Reply to a rate payment, wrapping a BooleanResponse.
 */
using Common.Model.Internal;

namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class PaymentRateResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public BooleanResponse BoolRes { get; set; }
        /// <summary>
        /// boolRes must not be null, because its Result is read to set the base flag.
        /// </summary>
        public PaymentRateResponse(BooleanResponse boolRes) : base(boolRes.Result)
        {
            BoolRes = boolRes;
        }
        /// <summary>
        /// The error path builds a BooleanResponse from the exception, so BoolRes is set on both
        /// paths.
        /// </summary>
        public PaymentRateResponse(System.Exception ex, int code) : base(ex, code) 
        {
            BoolRes = new BooleanResponse(ex);
        }
    }
}
