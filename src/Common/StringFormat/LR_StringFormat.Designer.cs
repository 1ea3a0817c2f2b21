namespace Common.StringFormat {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LR_StringFormat {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LR_StringFormat() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.StringFormat.LR_StringFormat", typeof(LR_StringFormat).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Currency {
            get {
                return ResourceManager.GetString("Currency", resourceCulture);
            }
        }
        
        public static string CurrencyDateGridColumn {
            get {
                return ResourceManager.GetString("CurrencyDateGridColumn", resourceCulture);
            }
        }
        
        public static string CurrencyInputDateGridColumn {
            get {
                return ResourceManager.GetString("CurrencyInputDateGridColumn", resourceCulture);
            }
        }
        
        public static string CurrencyToString {
            get {
                return ResourceManager.GetString("CurrencyToString", resourceCulture);
            }
        }
        
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        public static string DaysHours {
            get {
                return ResourceManager.GetString("DaysHours", resourceCulture);
            }
        }
        
        public static string DaysHoursMinutes {
            get {
                return ResourceManager.GetString("DaysHoursMinutes", resourceCulture);
            }
        }
        
        public static string DaysHoursMinutesSeconds {
            get {
                return ResourceManager.GetString("DaysHoursMinutesSeconds", resourceCulture);
            }
        }
        
        public static string DaysHoursMinutesSecondsMilliseconds {
            get {
                return ResourceManager.GetString("DaysHoursMinutesSecondsMilliseconds", resourceCulture);
            }
        }
        
        public static string Hours {
            get {
                return ResourceManager.GetString("Hours", resourceCulture);
            }
        }
        
        public static string HoursMinutes {
            get {
                return ResourceManager.GetString("HoursMinutes", resourceCulture);
            }
        }
        
        public static string HoursMinutesSeconds {
            get {
                return ResourceManager.GetString("HoursMinutesSeconds", resourceCulture);
            }
        }
        
        public static string HoursMinutesSecondsMilliseconds {
            get {
                return ResourceManager.GetString("HoursMinutesSecondsMilliseconds", resourceCulture);
            }
        }
        
        public static string Integer {
            get {
                return ResourceManager.GetString("Integer", resourceCulture);
            }
        }
        
        public static string Milliseconds {
            get {
                return ResourceManager.GetString("Milliseconds", resourceCulture);
            }
        }
        
        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        public static string MinutesSeconds {
            get {
                return ResourceManager.GetString("MinutesSeconds", resourceCulture);
            }
        }
        
        public static string MinutesSecondsMilliseconds {
            get {
                return ResourceManager.GetString("MinutesSecondsMilliseconds", resourceCulture);
            }
        }
        
        public static string Numeric {
            get {
                return ResourceManager.GetString("Numeric", resourceCulture);
            }
        }
        
        public static string Numeric_0_00 {
            get {
                return ResourceManager.GetString("Numeric_0_00", resourceCulture);
            }
        }
        
        public static string Numeric2Digit {
            get {
                return ResourceManager.GetString("Numeric2Digit", resourceCulture);
            }
        }
        
        public static string Numeric4Digit {
            get {
                return ResourceManager.GetString("Numeric4Digit", resourceCulture);
            }
        }
        
        public static string NumericInt {
            get {
                return ResourceManager.GetString("NumericInt", resourceCulture);
            }
        }
        
        public static string Percentage {
            get {
                return ResourceManager.GetString("Percentage", resourceCulture);
            }
        }
        
        public static string QuantityToString {
            get {
                return ResourceManager.GetString("QuantityToString", resourceCulture);
            }
        }
        
        public static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }
        
        public static string SecondsMilliseconds {
            get {
                return ResourceManager.GetString("SecondsMilliseconds", resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        public static string WeightGr {
            get {
                return ResourceManager.GetString("WeightGr", resourceCulture);
            }
        }
        
        public static string WeightKg {
            get {
                return ResourceManager.GetString("WeightKg", resourceCulture);
            }
        }
        
        public static string Year2MonthDay {
            get {
                return ResourceManager.GetString("Year2MonthDay", resourceCulture);
            }
        }
        
        public static string YearMonthDay {
            get {
                return ResourceManager.GetString("YearMonthDay", resourceCulture);
            }
        }
        
        public static string YearMonthDayHourMinut {
            get {
                return ResourceManager.GetString("YearMonthDayHourMinut", resourceCulture);
            }
        }
        
        public static string YearMonthDayHourMinutSec {
            get {
                return ResourceManager.GetString("YearMonthDayHourMinutSec", resourceCulture);
            }
        }
    }
}
