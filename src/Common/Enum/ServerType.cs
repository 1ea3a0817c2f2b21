namespace Common.Enum
{
    public enum ServerType
    {
        NerpClient,
        NerpCash,
        NerpServer
    }
}
