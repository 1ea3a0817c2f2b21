/*
 * Declares EntityType with no named members; its default is 0.
 */
namespace Common.Enum
{
    public enum EntityType
    {
    }
}
