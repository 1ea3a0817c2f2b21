/*
 * Adds a single CanMobile flag to the members inherited from Models.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class LicenseModel : Models
    {
        public bool CanMobile { get; set; }
    }
}
