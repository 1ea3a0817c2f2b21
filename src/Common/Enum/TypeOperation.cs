/*
 * Operation types Sale, Return and Bag, valued 0, 1 and 2.
 */
namespace Common.Enum
{
    public enum TypeOperation
    {
        Sale,
        Return,
        Bag
    }
}
