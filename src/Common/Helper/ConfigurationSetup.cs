/*
 * Holds program settings in one shared instance, built on the first call to Instance. For now that
 * is just the communication port, read from appSettings once at construction.
 */
using System.Configuration;

namespace Common.Helper
{
    /// <summary>
    /// The settings of the program, read from the appSettings of its configuration file.
    /// </summary>
    public class ConfigurationSetup
    {
        private const int DefaultComunicationPort = 8088;
        private static readonly object _syncRoot = new object();
        private static ConfigurationSetup _instance;

        public int ComunicationPort { get; set; }

        private ConfigurationSetup()
        {
            // A missing or non-numeric ComunicationPort key falls back to 8088.
            ComunicationPort = int.TryParse(ConfigurationManager.AppSettings[nameof(ComunicationPort)], out var port) ? port : DefaultComunicationPort;
        }

        public static ConfigurationSetup Instance()
        {
            lock (_syncRoot)
            {
                // The lock makes concurrent first calls build a single instance.
                return _instance ??= new ConfigurationSetup();
            }
        }
    }
}
