/*
 * Supplier filter with text content, an optional nullable ID and visibility flags. The constructor
 * sets all four, while the inherited paging fields stay 0 until assigned.
 */
using System;

namespace Common.Model.Filter
{
    [Serializable]
    public class SuppliersFilter : BaseFilter
    {
        public string Content { get; set; }
        public long? ID { get; set; }
        public bool ShowDisabled { get; set; }
        public bool ShowDeleted { get; set; }

        public SuppliersFilter(string content, long? id, bool showDisabled, bool showDeleted)
        {
            Content = content;
            ID = id;
            ShowDisabled = showDisabled;
            ShowDeleted = showDeleted;
        }
    }
}
