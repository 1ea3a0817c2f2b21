/*
 * Serializable statistics model that adds no members to Common.Model.Models.
 */
using System;

namespace StandardHelper.Models.Statistics
{
    [Serializable]
    public class AdvancedStatisticsModel : Common.Model.Models
    {
    }
}
