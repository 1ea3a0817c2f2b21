/*
 * Request carrying a gift card code string, answered by GetGiftCardForCashResponse with a
 * GiftCardsModel or a failure.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetGiftCardForCashRequest : IReturn<GetGiftCardForCashResponse>
    {
        public string CardCode { get; set; }
        public GetGiftCardForCashRequest(string cardCode)
        {
            CardCode = cardCode;
        }
    }
}
