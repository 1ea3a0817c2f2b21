/*
 * Functions values, as exposed by IServerFunction; only None is declared.
 */
namespace Common.Enum
{
    public enum Functions
    {
        None
    }
}
