/*
 * Lists the cash register settings and tags each one with the .NET type of its value, int or
 * string. Reflection can read that type back through the SettingType property of
 * CashSettingDescriptorAttribute.
 */
using System;

namespace StandardHelper.Enum
{
    public enum CashSetting
    {
        [CashSettingDescriptor(typeof(int))]
        CashID,
        [CashSettingDescriptor(typeof(string))]
        StoreName,
        [CashSettingDescriptor(typeof(string))]
        StoreAddress,
        [CashSettingDescriptor(typeof(string))]
        StorePostalCode,
        [CashSettingDescriptor(typeof(string))]
        StoreCity,
        [CashSettingDescriptor(typeof(string))]
        StoreProvince,
        [CashSettingDescriptor(typeof(string))]
        StoreZone,
        [CashSettingDescriptor(typeof(string))]
        StoreNation,
        [CashSettingDescriptor(typeof(string))]
        StoreVatNumber,
        [CashSettingDescriptor(typeof(string))]
        StoreTel,
        [CashSettingDescriptor(typeof(string))]
        VatDocumentId,
        /// <summary>
        /// The last used document counters are typed int, like CashID, while all the store details
        /// are strings.
        /// </summary>
        [CashSettingDescriptor(typeof(int))]
        LastUsedFiscalDocumentId,
        [CashSettingDescriptor(typeof(int))]
        LastUsedVirtualDocumentId
    }

    /// <summary>
    /// AttributeUsage restricts the attribute to fields, which on an enum means its members.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CashSettingDescriptorAttribute : Attribute
    {
        /// <summary>
        /// Set only by the constructor, so the type stays fixed once the member is tagged.
        /// </summary>
        public Type SettingType { get; private set; }

        public CashSettingDescriptorAttribute(Type settingType)
        {
            SettingType = settingType;
        }
    }
}
