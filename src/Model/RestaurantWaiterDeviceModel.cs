/*
 * Payload of the waiter-device responses, holding only inherited Models members.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class RestaurantWaiterDeviceModel : Models
    {
    }
}
