/*
 * Declares CeDiType, whose only member is None, with value 0.
 */
namespace Common.Enum
{
    public enum CeDiType
    {
        None
    }
}
