/*
 * Payload of the totem-device responses, holding only inherited Models members.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class RestaurantTotemDeviceModel : Models
    {
    }
}
