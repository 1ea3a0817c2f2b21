/*
 * Adds no members; only ID, Selected and DataChanged come from Models.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class RestaurantHallModel : Models
    {
    }
}
