/*
 * Reply that lists payment types, exposed as PaymentTypes.
 */
using Common.Model;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentTypesResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PaymentTypesModel[] PaymentTypes { get; set; }

        /// <summary>
        /// Null gives the base false. An empty array gives true with no entries.
        /// </summary>
        public GetPaymentTypesResponse(PaymentTypesModel[] currModels) : base(currModels != null)
        {
            PaymentTypes = currModels;
        }

        public GetPaymentTypesResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
