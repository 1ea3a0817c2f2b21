/*
 * ServiceStack request for one group by its id plus a WithLine flag, both stored as given, that
 * returns GetGroupResponse.
 */
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Groups
{
    [Serializable]
    public class GetGroupRequest : IReturn<GetGroupResponse>
    {
        public long ID { get; set; }
        public bool WithLine { get; set; }

        public GetGroupRequest(long id, bool withLine)
        {
            ID = id;
            WithLine = withLine;
        }
    }
}
