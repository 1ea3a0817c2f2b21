/*
 * Request for one payment method by its numeric ID, answered with GetPaymentMethodResponse.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentMethodRequest : IReturn<GetPaymentMethodResponse>
    {
        public long ID { get; set; }

        public GetPaymentMethodRequest(long id)
        {
            ID = id;
        }
    }
}
