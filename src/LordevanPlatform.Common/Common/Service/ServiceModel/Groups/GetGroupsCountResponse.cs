/*
 * Count reply built from a nullable int. Null stores 0 and passes false to ResponseModel, while 3
 * stores 3 and passes true.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Groups
{
    [Serializable]
    public class GetGroupsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        public GetGroupsCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetGroupsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
