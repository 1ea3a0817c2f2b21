/*
 * Client types; Desktop, value 0, is the only member.
 */
namespace Common.Enum
{
    public enum ClientType
    {
        Desktop
    }
}
