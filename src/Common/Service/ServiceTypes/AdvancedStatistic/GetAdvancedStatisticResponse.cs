/*
 * Reply carrying AdvancedStatisticsModel entries, or an exception and code through the second
 * constructor.
 */
using Common.Service.ServiceHelper;
using StandardHelper.Models.Statistics;
using System;

namespace Common.Service.ServiceModel.AdvancedStatistic
{
    [Serializable]
    public class GetAdvancedStatisticResponse : ResponseModel
    {
        public AdvancedStatisticsModel[] AdvancedStatisticsModels { get; set; }
        /// <summary>
        /// The base gets true for any non-null array, even an empty one, and false for null, which
        /// also leaves the property null.
        /// </summary>
        public GetAdvancedStatisticResponse(AdvancedStatisticsModel[] advancedStatisticsModels) : base(advancedStatisticsModels != null)
        {
            AdvancedStatisticsModels = advancedStatisticsModels;
        }
        public GetAdvancedStatisticResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
