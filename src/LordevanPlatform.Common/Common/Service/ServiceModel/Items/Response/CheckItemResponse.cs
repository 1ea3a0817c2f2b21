/*
 * Reply wrapping a ServerMsgModel, which must be non-null. ResponseModel receives true only when
 * MsgCode is 0, so a MsgCode of 5 passes false.
 */
using Common.Model.Internal;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [Serializable]
    public class CheckItemResponse : ResponseModel
    {
        public ServerMsgModel ServerMsgModel { get; set; }

        public CheckItemResponse(ServerMsgModel serverMsgModel) : base(serverMsgModel.MsgCode == 0)
        {
            ServerMsgModel = serverMsgModel;
        }

        public CheckItemResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
