/*
 * Serializable model type that adds no members to its Models base class.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class WarehouseModel : Models
    {
    }
}
