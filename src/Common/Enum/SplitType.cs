/*
 * Two split types: Rows, value 0, and Amount, value 1.
 */
namespace Common.Enum
{
    public enum SplitType
    {
        Rows,
        Amount
    }
}
