/*
 * A plain serializable key and value pair, not derived from Models. Both strings are set through
 * its only constructor.
 */
using System;

namespace Common.Model.Descriptors
{
    [Serializable]
    public class KeyString
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public KeyString(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
