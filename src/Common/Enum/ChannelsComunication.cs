/*
 * Lists UpdateToken, UpdateSessionHasExpired and UpdateUserHasExpired, numbered 0 to 2.
 */
namespace Common.Enum
{
    public enum ChannelsComunication
    {
        UpdateToken,
        UpdateSessionHasExpired,
        UpdateUserHasExpired
    }
}
