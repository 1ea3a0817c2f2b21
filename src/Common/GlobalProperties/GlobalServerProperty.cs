/*
 * Lazily created singleton for server-side settings: versions, timeouts, encryption and licensing
 * data, folder paths, the maintenance window, a service client and a token. The constants at the
 * top build registry key paths, and CheckMobile throws unless the loaded license allows mobile
 * use.
 */
using Common.Enum;
using Common.Model;
using ServiceStack;
using System;

namespace Common.GlobalProperties
{
    public class GlobalServerProperty
    {
        private const string NerpBaseKeyNative = "SOFTWARE\\Nerp";
        /// <summary>
        /// Each per-server key appends a ServerType member name, taken with nameof, as a subkey of
        /// the shared base path under .DEFAULT, so renaming an enum member changes that key path.
        /// </summary>
        public const string NerpRegKey = ".DEFAULT\\" + NerpBaseKeyNative;
        public const string NerpClientRegKey = ".DEFAULT\\" + NerpBaseKeyNative + "\\" + nameof(ServerType.NerpClient);
        public const string NerpCashRegKey = ".DEFAULT\\" + NerpBaseKeyNative + "\\" + nameof(ServerType.NerpCash);
        public const string NerpServerRegKey = ".DEFAULT\\" + NerpBaseKeyNative + "\\" + nameof(ServerType.NerpServer);
        public const string ElectronicPriceDirName = "ElectronicPrice";
       
        private static readonly object _syncRoot = new object();
        private static GlobalServerProperty _instance;

        private GlobalServerProperty()
        {
            // The default maintenance window runs from 4:30 to 5:30, one hour long; callers may
            // overwrite both values.
            this.StartTimeMaintenance = new TimeSpan(4, 30, 0);
            this.StopTimeMaintenance = new TimeSpan(5, 30, 0);
        }

        public static GlobalServerProperty Instance()
        {
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                        _instance = new GlobalServerProperty();
                }
            }

            return _instance;
        }

        public long ServerVersion { get; set; }

        public int IdleTimeout { get; set; }
        public int HeartbeatInterval { get; set; }
        public int ConnectionClientTimeout { get; set; }

        public String SymmetricKey { get; set; }
        public Boolean CryptCallback { get; set; }

        public LicenseModel LicenseModel { get; set; }

        public String ServerBasePath { get; set; }
        public String UpdateServiceBasePath { get; set; }

        public String ActivationKey { get; set; }

        public Boolean ValidateCustInvoice { get; set; }

        public string ItemsImageFolder { get; set; }
        public string CashCategoryImageFolder { get; set; }
        public string ItemsCategoryImageFolder { get; set; }
        public string ImagesFolder { get; set; }
        public long UpdateServiceVersion { get; set; }
        public long UpdateConsoleVersion { get; set; }
        public string UpdateConsoleBasePath { get; set; }
        public TimeSpan StartTimeMaintenance { get; set; }
        public TimeSpan StopTimeMaintenance { get; set; }
        /// <summary>
        /// A plain flag; nothing here derives it from the start and stop times.
        /// </summary>
        public Boolean InMaintenance { get; set; }

        public ServerType ServerType { get; set; }

        public ServiceStack.JsonServiceClient Client { get; set; }
        public TokenModel Token { get; set; }
        public string ServerAddress { get; set; }

        /// <summary>
        /// Throws UnauthorizedAccessException when the license lacks CanMobile. LicenseModel must
        /// be assigned first; if it is null, the access fails with NullReferenceException instead.
        /// </summary>
        public void CheckMobile()
        {
            if (!this.LicenseModel.CanMobile)
                throw new UnauthorizedAccessException($"Not license supported.");
        }
    }
}
