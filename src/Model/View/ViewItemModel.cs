/*
 * Adds no members; only ID, Selected and DataChanged come from Models.
 */
using System;

namespace Common.Model.View
{
    [Serializable]
    public class ViewItemModel : Models
    {
    }
}
