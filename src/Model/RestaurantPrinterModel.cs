/*
 * Printer payload of the printer responses, holding only inherited Models members.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class RestaurantPrinterModel : Models
    {
    }
}
