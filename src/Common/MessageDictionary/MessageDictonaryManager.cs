/*
 * Lazily created shared instance whose lookups return their input unchanged; GetNameFromEnumValue
 * ignores enumName and returns value.
 */
namespace Common.MessageDictionary
{
    public class MessageDictonaryManager
    {
        private static MessageDictonaryManager _instance;

        public static MessageDictonaryManager Instance()
        {
            return _instance ?? (_instance = new MessageDictonaryManager());
        }

        public string GetProperty(string name)
        {
            return name;
        }

        public string GetNameFromEnumValue(string enumName, string value)
        {
            return value;
        }
    }
}
