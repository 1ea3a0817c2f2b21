/*
 * Numeration types; SELL_PROMO, value 0, is the only member.
 */
namespace Common.Enum
{
    public enum NumerationType
    {
        SELL_PROMO
    }
}
