/*
 * Request for one gift card by its 64-bit ID, answered by GetGiftCardResponse.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetGiftCardRequest : IReturn<GetGiftCardResponse>
    {
        public Int64 ID { get; set; }

        public GetGiftCardRequest(Int64 id)
        {
            ID = id;
        }
    }
}
