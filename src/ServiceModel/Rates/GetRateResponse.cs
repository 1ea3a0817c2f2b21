/*
 * Reply to a single rate lookup. A null model gives the base false and leaves RatesModel null.
 */
using Common.Model;

namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class GetRateResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public RatesModel RatesModel { get; set; }

        public GetRateResponse(RatesModel currModel) : base(currModel != null)
        {
            RatesModel = currModel;
        }

        public GetRateResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
