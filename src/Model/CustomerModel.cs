/*
 * Adds Customer, Address, PostalCode, City, Province and VatNumber strings to the ID, Selected
 * flag and change event inherited from Models.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class CustomerModel : Models
    {
        public string Customer { get; set; }
        public string Address { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string VatNumber { get; set; }
    }
}
