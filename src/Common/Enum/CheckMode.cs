/*
 * Two check modes, All and OneOfThem, valued 0 and 1.
 */
namespace Common.Enum
{
    public enum CheckMode
    {
        All,
        OneOfThem
    }
}
