/*
 * ServiceStack request carrying a GroupsFilter, stored as given, with GetGroupsCountResponse as
 * its declared reply.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Groups
{
    [Serializable]
    public class GetGroupsCountRequest:IReturn<GetGroupsCountResponse>
    {
        public GroupsFilter Filter { get; set; }

        public GetGroupsCountRequest(GroupsFilter filter)
        {
            Filter = filter;
        }
    }
}
