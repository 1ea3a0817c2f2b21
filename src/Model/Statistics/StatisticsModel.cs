/*
 * Adds no members; only ID, Selected and DataChanged come from Models.
 */
using System;

namespace Common.Model.Statistics
{
    [Serializable]
    public class StatisticsModel : Models
    {
    }
}
