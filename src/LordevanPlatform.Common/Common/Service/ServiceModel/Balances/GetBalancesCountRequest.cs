/*
 * ServiceStack request holding a BalancesFilter for the count query. IReturn binds it to
 * GetBalancesCountResponse, and the constructor stores the filter.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetBalancesCountRequest : IReturn<GetBalancesCountResponse>
    {
        public BalancesFilter BalanceFilter { get; set; }

        public GetBalancesCountRequest(BalancesFilter balanceFilter)
        {
            BalanceFilter = balanceFilter;
        }
    }
}
