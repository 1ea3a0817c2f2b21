/*
 * Payload of the table-device responses, holding only inherited Models members.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class RestaurantTableDeviceModel : Models
    {
    }
}
