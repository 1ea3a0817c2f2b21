namespace Common.Enum
{
    public enum NumerationType
    {
        None
    }
}
