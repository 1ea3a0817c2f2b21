/*
 * Marks properties to skip on export and keeps the integers it was given. Given none, IncludedType
 * is an empty array.
 */
using System;

namespace Common.Model.Descriptors
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SkipExportAttribute : Attribute
    {
        public int[] IncludedType { get; private set; }

        public SkipExportAttribute(params int[] includedType)
        {
            IncludedType = includedType;
        }
    }
}
