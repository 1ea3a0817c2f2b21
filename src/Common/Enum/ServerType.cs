/*
 * Three server types, NerpServer, NerpClient and NerpCash, valued 0 to 2.
 */
namespace Common.Enum
{
    public enum ServerType
    {
        NerpServer,
        NerpClient,
        NerpCash
    }
}
