/*
 * ServiceStack request holding one GroupsModel, stored as given, with AddOrUpdateGroupsResponse as
 * its IReturn reply type.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Groups
{
    [Serializable]
    public class AddOrUpdateGroupsRequest:IReturn<AddOrUpdateGroupsResponse>
    {
        public GroupsModel GroupsModel { get; set; }

        public AddOrUpdateGroupsRequest(GroupsModel groupsModel)
        {
            GroupsModel = groupsModel;
        }
    }
}
