/*
 * Request naming a bag by two plain ints, balance group and bag number, answered by GetBagResponse
 * with an array of BagModel.
 */
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class GetBagRequest : IReturn<GetBagResponse>
    {
        public int BalanceGroup { get; set; }
        public int BagNo { get; set; }

        public GetBagRequest(int balanceGroup, int bagNo)
        {
            BalanceGroup = balanceGroup;
            BagNo = bagNo;
        }   
    }
}
