/*
 * Request for one payment type by numeric ID, answered with GetPaymentTypeResponse.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentTypeRequest : IReturn<GetPaymentTypeResponse>
    {
        public long ID { get; set; }

        public GetPaymentTypeRequest(long id)
        {
            ID = id;
        }
    }
}
