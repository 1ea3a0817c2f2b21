/*
 * Request for a single payment by its numeric ID, answered with GetPaymentResponse.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentRequest : IReturn<GetPaymentResponse>
    {
        public long ID { get; set; }

        public GetPaymentRequest(long id)
        {
            ID = id;
        }
    }
}
