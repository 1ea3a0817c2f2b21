/*
 * Item filter adding visibility, stock and pricing flags to the paging members. The constructor
 * sets only three flags, so WithPricingInfo stays false, ItemsState keeps its zero value, and
 * paging stays 0.
 */
using System;
using Common.Enum;

namespace Common.Model.Filter
{
    [Serializable]
    public class ItemsFilter : BaseFilter
    {
        public bool ShowDisabled { get; set; }
        public bool ShowDeleted { get; set; }
        public bool WithStock { get; set; }
        public bool WithPricingInfo { get; set; }
        public ItemsState ItemsState { get; set; }

        public ItemsFilter(bool showDisabled, bool showDeleted, bool withStock)
        {
            ShowDisabled = showDisabled;
            ShowDeleted = showDeleted;
            WithStock = withStock;
        }
    }
}
