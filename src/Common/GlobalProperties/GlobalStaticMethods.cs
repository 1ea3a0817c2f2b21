/*
 * Static helpers and shared values: database name and address defaults, a local-address test, WPF
 * cursor switching, and connection settings read from the app config.
 */
using System;
using System.Configuration;
using System.Windows.Input;

namespace Common.GlobalProperties
{
    public static class GlobalStaticMethods
    {
        public const string AUTOSAVE = "AutoSave";
        public const string UpdateChecker = "Nerp\\NerpUpdateChecker";
        /// <summary>
        /// A const, so its value is compiled into callers in other assemblies, and they need
        /// rebuilding after a change.
        /// </summary>
        public const long Version = 43;

        public const string DefaultServerDbName = "ERP";

        public static string DbNameOrDefault(string dbName)
        {
            return string.IsNullOrWhiteSpace(dbName) ? DefaultServerDbName : dbName.Trim();
        }

        /// <summary>
        /// Blank input gives the fallback; other input is trimmed, but the fallback is returned
        /// exactly as passed.
        /// </summary>
        public static string DbAddressOrDefault(string dbAddress, string fallbackAddress)
        {
            return string.IsNullOrWhiteSpace(dbAddress) ? fallbackAddress : dbAddress.Trim();
        }

        public static bool IsLocalDbAddress(string dbAddress)
        {
            if (string.IsNullOrWhiteSpace(dbAddress))
                return true;

            // The host is the text before the first ':' and then before the first '\\'.
            // "localhost\\SQLEXPRESS" gives "localhost" and returns true, while "dbhost:1433"
            // gives "dbhost", true only when it equals the machine name.
            string host = dbAddress.Trim().Split(':')[0].Split('\\')[0].Trim();

            return host.Length == 0
                   || host == "."
                   || host.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                   || host == "127.0.0.1"
                   || host == "::1"
                   || host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        public static void MouseStateWait()
        {
            Mouse.OverrideCursor = Cursors.Wait;
        }
        /// <summary>
        /// Sets an Arrow override rather than clearing it, so per-element cursors stay hidden until
        /// OverrideCursor is set back to null.
        /// </summary>
        public static void MouseStateArrow()
        {
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        /// <summary>
        /// Read once, at type initialization. UserDb falls back to "sa" when the key is absent, and
        /// PswDb falls back to null.
        /// </summary>
        public static String UserDb = ConfigurationManager.AppSettings[nameof(UserDb)] ?? "sa";
        public static String PswDb = ConfigurationManager.AppSettings[nameof(PswDb)];

        public static String ServerDbName = GlobalStaticMethods.DefaultServerDbName;
        public static String CashDbName = "NerpCash";

        public static String UserDbDashL = "Super";
        public static String PswDbDashL = "<DASHBOARD_DB_PASSWORD>";
        public static String ServerDbNameDashL = "DashboardLicense";
        public static String AddressDbDashL = "203.0.113.10";
    }
}
