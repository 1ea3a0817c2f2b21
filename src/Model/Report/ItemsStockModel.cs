/*
 * Adds no members; only ID, Selected and DataChanged come from Models.
 */
using System;

namespace Common.Model.Report
{
    [Serializable]
    public class ItemsStockModel : Models
    {
    }
}
