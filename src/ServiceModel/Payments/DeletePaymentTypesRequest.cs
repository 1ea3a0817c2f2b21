/*
 * Request that holds the payment type models to delete together. The matching reply carries only a
 * flag.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class DeletePaymentTypesRequest : IReturn<DeletePaymentTypesResponse>
    {
        public PaymentTypesModel[] PaymentTypesModels { get; set; }

        public DeletePaymentTypesRequest(PaymentTypesModel[] currModels)
        {
            PaymentTypesModels = currModels; 
        }
    }
}
