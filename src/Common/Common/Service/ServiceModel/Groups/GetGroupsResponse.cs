/*
 * Returns group models. The base receives true only when the array is non-null, so an empty array
 * still counts as success.
 */
namespace Common.Service.ServiceModel.Groups;

[Serializable]
public class GetGroupsResponse : Service.ServiceHelper.ResponseModel
{
    public Model.GroupsModel[] GroupsModels { get; set; }
    public GetGroupsResponse(Model.GroupsModel[] groupsModels) : base(groupsModels != null)
    {
        GroupsModels = groupsModels;
    }

    public GetGroupsResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
