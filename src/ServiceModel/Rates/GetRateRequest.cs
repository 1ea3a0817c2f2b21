/*
 * Request for one rate by numeric ID, answered with GetRateResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class GetRateRequest : IReturn<GetRateResponse>
    {
        public long ID { get; set; }

        public GetRateRequest(long id)
        {
            ID = id;
        }
    }
}
