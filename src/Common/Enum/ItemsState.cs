/*
 * Item states; IN_USE, value 0, is the only member.
 */
namespace Common.Enum
{
    public enum ItemsState
    {
        IN_USE
    }
}
