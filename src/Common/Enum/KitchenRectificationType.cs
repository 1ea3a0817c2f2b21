/*
 * Kitchen rectification types; None, value 0, is the only member.
 */
namespace Common.Enum
{
    public enum KitchenRectificationType
    {
        None
    }
}
