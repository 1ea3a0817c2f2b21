/*
 * Reply holding one GroupsModel as GroupModel. A null model passes false to ResponseModel, and the
 * exception constructor leaves GroupModel null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Groups
{
    [Serializable]
    public class GetGroupResponse : ResponseModel
    {
        public GroupsModel GroupModel { get; set; }

        public GetGroupResponse(GroupsModel groupModel) : base(groupModel != null)
        {
            GroupModel = groupModel;
        }

        public GetGroupResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
