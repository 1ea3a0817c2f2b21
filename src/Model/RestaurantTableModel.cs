/*
 * Payload of the table responses, holding only inherited Models members.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class RestaurantTableModel : Models
    {
    }
}
