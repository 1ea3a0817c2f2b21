/*
 * Payload-free reply that forwards a bool, or an exception and an int code, to ResponseModel.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    public class AddOrUpdateItemsResponse : ResponseModel
    {
        public AddOrUpdateItemsResponse(bool res) : base(res)
        {
        }

        public AddOrUpdateItemsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
