/*
 * ServiceStack request carrying a FromDate–ToDate pair, an OnlyStocked flag, a price group id, an
 * optional Weighted flag and an array of excluded ids. Its reply is
 * GetItemListPriceChangedResponse, and the constructor copies all six values without checking that
 * FromDate precedes ToDate.
 */
using Common.Service.ServiceModel.ItemLists.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLists.Request
{
    [Serializable]
    public class GetItemListPriceChangedRequest: IReturn<GetItemListPriceChangedResponse>
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public bool OnlyStocked { get; set; }
        public long PriceGroupId { get; set; }
        /// <summary>
        /// Nullable, so it can carry an unset state alongside true and false.
        /// </summary>
        public bool? Weighted { get; set; }
        public long[] ExcludedDep { get; set; }

        public GetItemListPriceChangedRequest(DateTime fromDate, DateTime toDate, bool onlyStocked, long priceGroupId, bool? weighted, long[] excludedDep)
        {
            FromDate = fromDate;
            ToDate = toDate;
            OnlyStocked = onlyStocked;
            PriceGroupId = priceGroupId;
            Weighted = weighted;
            ExcludedDep = excludedDep;
        }
    }
}
