/*
 * Lazily created singleton for the cash application: windows, language list, logged-in cash user,
 * HTTP listener, identifiers and a dictionary of raw string settings. GetSetting<T> turns a stored
 * setting string into a typed value, guided by the setting's descriptor attribute.
 */
namespace Common.GlobalProperties
{
    using Common.Enum;
    using Common.Helper;
    using Common.Model;
    using ServiceStack;
    using StandardHelper.Enum;
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Windows;

    public class GlobalPropertyCash
    {
        private static readonly object _syncRoot = new object();
        private static GlobalPropertyCash _instance;
        private GlobalPropertyCash()
        {
            this.OpenWindows = new Dictionary<string, Window>();
            this.Languages = new List<string> { "it-IT", "en-US" };
            this.CashSettings = new Dictionary<CashSetting, string>();
        }
        public static GlobalPropertyCash Instance()
        {
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                        _instance = new GlobalPropertyCash();
                }
            }

            return _instance;
        }

        public String DEFAULT_STYLE_PREFIX = "Default";

        public long CashVersion { get; set; }
        public Dictionary<string, Window> OpenWindows { get; set; }
        public Dictionary<object, Window> TabWindows { get; set; }
        public Application CurrentApplication { get; set; }

        public List<string> Languages { get; set; }
        public UserModel CashUser { get; set; }
        public TcpListener ListnerHttp { get; set; }
        public Dictionary<CashSetting, string> CashSettings { get; set; }

        public Boolean Licensed { get; set; }
        public string CashBasePath { get; set; }
        public Boolean IsOnLogin { get; set; }
        public Boolean DailyClosingProgress { get; set; }
        public int CashCode { get; set; }
        public long CashID { get; set; }
        /// <summary>
        /// A missing or empty setting gives default(T). Enum-typed settings are parsed into the
        /// enum named by the descriptor attribute, so T must be that enum or object, or the cast
        /// fails. For Boolean, only "1" is true, and "0", "true" or "yes" all give false. Other
        /// types go through Convert.ChangeType, which uses the current culture, so "1,5" parses
        /// differently under it-IT than under en-US.
        /// </summary>
        public T GetSetting<T>(CashSetting cashSetting)
        {
            // Filled in before any conversion so the error log shows the raw value that failed.
            String value = "";
            try
            {
                if (this.CashSettings.TryGetValue(cashSetting, out String settValue) && !settValue.IsNullOrEmpty())
                {
                    value = settValue;
                    var settingAttribute = cashSetting.GetAttribute<CashSettingDescriptorAttribute>();
                    if (settingAttribute.SettingType.IsEnum)
                    {
                        return (T)EnumsNET.Enums.Parse(settingAttribute.SettingType, settValue);
                    }
                    else
                    {
                        if (typeof(T) == typeof(Boolean))
                        {
                            return (T)Convert.ChangeType(settValue == "1" ? true : false, typeof(T));
                        }

                        return (T)Convert.ChangeType(settValue, typeof(T));
                    }
                }

                return default(T);
            }
            catch (Exception ex)
            {
                Logger.Error($"CashSetting on  error:'{cashSetting}' with val:'{value}'");
                Logger.Error(ex);
                return default(T);
            }
        }

    }
}
