/*
 * ServiceStack request holding a GroupsFilter, whose reply is GetGroupsResponse. The constructor
 * stores the filter as given.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Groups
{
    [Serializable]
    public class GetGroupsRequest:IReturn<GetGroupsResponse>
    {
        public GroupsFilter Filter { get; set; }
        public GetGroupsRequest(GroupsFilter groupFilter)
        {
            Filter = groupFilter;
        }
    }
}
