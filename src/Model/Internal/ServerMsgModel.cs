/*
 * Not derived from Models; it carries only an integer MsgCode.
 */
using System;

namespace Common.Model.Internal
{
    [Serializable]
    public class ServerMsgModel
    {
        public int MsgCode { get; set; }
    }
}
