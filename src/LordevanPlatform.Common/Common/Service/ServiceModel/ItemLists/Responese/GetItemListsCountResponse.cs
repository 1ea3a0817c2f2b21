/*
 * Count reply built from a nullable int. Null stores 0 and passes false to ResponseModel, while 4
 * stores 4 and passes true.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLists.Response
{
    [Serializable]
    public class GetItemListsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        public GetItemListsCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetItemListsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
