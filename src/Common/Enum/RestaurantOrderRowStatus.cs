/*
 * Restaurant order row statuses; only None, value 0, is declared.
 */
namespace Common.Enum
{
    public enum RestaurantOrderRowStatus
    {
        None
    }
}
