/*
 * Statistic types; only None, value 0, is declared.
 */
namespace Common.Enum
{
    public enum StatisticType
    {
        None
    }
}
