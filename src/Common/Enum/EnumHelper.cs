using System.Collections.Generic;
using System.Linq;

namespace Common.Enum
{
    /// <summary>
    /// Enum helpers that list message subtypes by name prefix and read attributes through EnumsNET.
    /// </summary>
    public static class EnumHelper
    {
        public static IEnumerable<MsgSubType> GetSubMsgByMsgType(MsgType msgType)
        {
            // For example, Pipe yields the four Pipe subtypes, while application and None yield an
            // empty sequence.
            return System.Enum.GetValues(typeof(MsgSubType)).Cast<MsgSubType>()
                .Where(r => r != MsgSubType.None && r.ToString().StartsWith(msgType.ToString()));
        }

        public static T GetAttribute<T>(this System.Enum value) where T : System.Attribute
        {
            return EnumsNET.Enums.GetAttributes(value.GetType(), value)?.Get<T>();
        }
    }
}
