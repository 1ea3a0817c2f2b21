/*
 * ServiceStack request carrying an array of long group ids, stored as given, that returns
 * DeleteGroupsResponse.
 */
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Groups
{
    [Serializable]
    public class DeleteGroupsRequest:IReturn<DeleteGroupsResponse>
    {
        public long[] GroupIDs { get; set; }

        public DeleteGroupsRequest(long[] groupIDs)
        {
            GroupIDs = groupIDs;
        }
    }
}
