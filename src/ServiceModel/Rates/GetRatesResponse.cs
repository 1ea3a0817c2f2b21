/*
 * Reply that lists rates. Null gives the base false, while an empty array still gives true.
 */
using Common.Model;

namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class GetRatesResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public RatesModel[] RatesModels { get; set; }

        public GetRatesResponse(RatesModel[] currModels) : base(currModels != null)
        {
            RatesModels = currModels;
        }

        public GetRatesResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
