/*
 * Sold-out payload of RestaurantSoldOutItemsResponse, holding only inherited Models members.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class RestaurantSoldOutItemModel : Models
    {
    }
}
