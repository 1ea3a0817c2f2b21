/*
 * A serializable filter type that declares no members beyond BaseFilter.
 */
using System;

namespace Common.Model.Filter
{
    [Serializable]
    public class RestaurantFormatsFilter : BaseFilter
    {
    }
}
