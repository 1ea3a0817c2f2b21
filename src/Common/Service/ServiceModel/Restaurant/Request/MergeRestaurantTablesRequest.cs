using System;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The MergeRestaurantTablesRequest Class member.
    /// </summary>
    [Serializable]
    public class MergeRestaurantTablesRequest : IReturn<MergeRestaurantTablesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the TableIds
        /// </summary>
        public long[] TableIds { get; set; }

        /// <summary>
        /// This is the model the merged tables are grouped under. It is passed alongside the ids
        /// rather than built from them.
        /// </summary>
        public RestaurantTableModel GroupModel { get; set; }
        
        /// <summary>
        /// The MergeRestaurantTablesRequest.
        /// </summary>
        public MergeRestaurantTablesRequest(long[] tableIds, RestaurantTableModel groupModel)
        {
            // Nothing here checks that the ids are distinct, that at least two are given, or that
            // the array is not null.
            TableIds = tableIds;
            GroupModel = groupModel;
        }
    }
}
