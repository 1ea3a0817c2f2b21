/*
 * ServiceStack request carrying a BalancesFilter. IReturn declares GetBalancesResponse as the
 * reply, and the constructor stores the filter.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetBalancesRequest : IReturn<GetBalancesResponse>
    {
        public BalancesFilter BalanceFilter { get; set; }

        public GetBalancesRequest(BalancesFilter balanceFilter)
        {
            BalanceFilter = balanceFilter;
        }
    }
}
