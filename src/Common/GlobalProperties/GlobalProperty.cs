/*
 * Lazily created singleton holding client-wide state: session credentials and token, server and
 * user lists, open and tabbed WPF windows, the language list, flags, paths, and the brushes used
 * to color rows, items, prices, margins and states. Every property is a plain settable value with
 * no validation or change notification.
 */
namespace Common.GlobalProperties
{
    using Common.Enum;
    using Common.Model;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;

    public class GlobalProperty
    {
        private static readonly object _syncRoot = new object();
        private static GlobalProperty _instance;
        /// <summary>
        /// Only the two window dictionaries and the language list are created here; other reference
        /// properties such as UserList, ServerList and Token start null until assigned.
        /// </summary>
        private GlobalProperty()
        {
            this.OpenWindows = new Dictionary<string, Window>();
            this.TabWindows = new Dictionary<object, Window>();
            this.Languages = new List<string> { "it-IT", "en-US" };
        }
        /// <summary>
        /// The inner null test, taken under the lock, keeps first callers that race each other from
        /// each building an instance.
        /// </summary>
        public static GlobalProperty Instance()
        {
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                        _instance = new GlobalProperty();
                }
            }

            return _instance;
        }

        /// <summary>
        /// An instance field, not a constant, so it can be changed at run time; GlobalPropertyCash
        /// keeps its own separate copy.
        /// </summary>
        public String DEFAULT_STYLE_PREFIX = "Default";

        public long ClientVersion { get; set; }
        public string CashVersion { get; set; }
        public List<string> UserList { get; set; }
        public List<string> ServerList { get; set; }
        public object Home { get; set; }
        public Dictionary<string, Window> OpenWindows { get; set; }
        public Dictionary<object, Window> TabWindows { get; set; }
        public TokenModel Token { get; set; }

        /// <summary>
        /// False whenever no token is set; otherwise it mirrors the token's IsServerClient flag.
        /// </summary>
        public bool IsServerClient
        {
            get
            {
                if (this.Token == null)
                    return false;
                else return this.Token.IsServerClient;
            }
        }

        public string User { get; set; }
        public string Password { get; set; }
        public Application CurrentApplication { get; set; }
        public String CurrClientVersion { get; set; }
        public Boolean ConnAlarm { get; set; }
        public String PublicKey { get; set; }
        public Boolean CryptCallback { get; set; }
        public String CurrServer { get; set; }

        public List<string> Languages { get; set; }

        public UserModel CashUser { get; set; }

        public Boolean LogDB { get; set; }

        public String GroupIDForAutomaticExecution { get; set; }
        public String ClientBasePath { get; set; }
        public CeDiType CeDiType { get; set; }
        /// <summary>
        /// Each brush is its own instance even where RGB values repeat. LineConfirmedAndClose,
        /// ItemPromo and StateActive share one value. LineConfirmNotClose, MarginTooLow and
        /// StateInactive share another, and LineNotConfirm, MarginTooTooLow and StateOnError a
        /// third. Replacing one property leaves the others unchanged.
        /// </summary>
        public SolidColorBrush LineConfirmedAndClose { get; set; } = new SolidColorBrush(Color.FromRgb(67, 184, 40));

        public SolidColorBrush LineConfirmNotClose { get; set; } = new SolidColorBrush(Color.FromRgb(204, 142, 43));

        public SolidColorBrush LineNotConfirm { get; set; } = new SolidColorBrush(Color.FromRgb(204, 54, 43));
        public SolidColorBrush LineNotPaid { get; set; } = new SolidColorBrush(Color.FromRgb(184, 176, 31));

        public SolidColorBrush NewItem { get; set; } = new SolidColorBrush(Colors.Bisque);
        public SolidColorBrush IncreasePrice { get; set; } = new SolidColorBrush(Color.FromRgb(31, 184, 51));
        public SolidColorBrush DecreasePrice { get; set; } = new SolidColorBrush(Color.FromRgb(214, 58, 58));

        /// <summary>
        /// Typed as Brush rather than SolidColorBrush, so any kind of brush, such as a gradient,
        /// can be assigned here.
        /// </summary>
        public Brush LineReverted { get; set; } = new SolidColorBrush(Color.FromRgb(150, 150, 150));

        public SolidColorBrush MarginWarning { get; set; } = new SolidColorBrush(Color.FromRgb(255, 255, 0));
        public SolidColorBrush MarginTooLow { get; set; } = new SolidColorBrush(Color.FromRgb(204, 142, 43));
        public SolidColorBrush MarginTooTooLow { get; set; } = new SolidColorBrush(Color.FromRgb(204, 54, 43));
        public SolidColorBrush ItemPromo { get; set; } = new SolidColorBrush(Color.FromRgb(67, 184, 40));
        public SolidColorBrush ItemActive { get; set; } = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        public SolidColorBrush ItemInactive { get; set; } = new SolidColorBrush(Color.FromRgb(235, 146, 30));
        public SolidColorBrush EventChecked { get; set; } = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        public SolidColorBrush EventUnChecked { get; set; } = new SolidColorBrush(Color.FromRgb(235, 146, 30));
        public SolidColorBrush StateActive { get; set; } = new SolidColorBrush(Color.FromRgb(67, 184, 40));
        public SolidColorBrush StateInactive { get; set; } = new SolidColorBrush(Color.FromRgb(204, 142, 43));
        public SolidColorBrush StateOnError { get; set; } = new SolidColorBrush(Color.FromRgb(204, 54, 43)); 
    }
}
