/*
 * Reply echoing one GroupsModel. ResponseModel receives true only for a non-null model, and the
 * exception constructor leaves GroupsModel null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Groups
{
    [Serializable]
    public class AddOrUpdateGroupsResponse: ResponseModel 
    {
        public GroupsModel GroupsModel { get; set; }

        public AddOrUpdateGroupsResponse(GroupsModel groupsModel) : base(groupsModel != null)
        {
            GroupsModel = groupsModel;
        }

        public AddOrUpdateGroupsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
