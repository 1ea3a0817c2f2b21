/*
 * Reply with no data of its own. It forwards a bool, or an exception and an int code, to
 * ResponseModel.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLists.Response
{
    [Serializable]
    public class DeleteItemListsResponse : ResponseModel
    {
        public DeleteItemListsResponse(bool res) : base(res)
        {
        }

        public DeleteItemListsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
