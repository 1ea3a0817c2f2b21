/*
 * Unit tests for the Common helpers. Each fact calls static helpers or small types with fixed
 * inputs and asserts exact results: EAN check digits and barcode text, logger levels and the
 * logger's file fallback, MD5 hex, nearest colour names, loopback network probes, combined
 * expression predicates, the two buffer types, and database name and address defaults. The only
 * state the facts share is the process environment variable and the logger level, which the logger
 * fact changes; that is why the class runs in a non-parallel collection.
 */
using System.IO;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Common.GlobalProperties;
using Common.Helper;
using StandardHelper.Enum;
using Xunit;

namespace Tests
{
    // Its logger test points the process's event log at a folder that cannot be written: no other test logs meanwhile.
    [CollectionDefinition("logger", DisableParallelization = true)]
    public class LoggerCollection { }

    [Collection("logger")]
    public class BaseTests
    {
        [Fact]
        public void EanAddsCheckDigitAndBarcodeFontText()
        {
            // The EAN-13 check digit weights digits 1,3,1,3… from the left: 5+0+2+4+2+4=17, plus
            // 3×(9+1+3+1+3+5)=66, gives 83, so the check digit is 10−3=7.
            Assert.Equal("5901234123457", EanHelper.EanNum("590123412345"));
            // A 13-digit input has its last digit replaced by the computed check digit, not kept.
            Assert.Equal("5901234123457", EanHelper.EanNum("5901234123450"));
            // Seven digits give EAN-8, with weights 3,1,3… from the left: 27+6+9+8+15+0+21=86, so
            // the check digit is 4.
            Assert.Equal("96385074", EanHelper.EanNum("9638507"));
            // Any non-digit makes the result empty instead of throwing.
            Assert.Equal("", EanHelper.EanNum("59012341234A"));
            // The check digit is ignored here: only the first twelve digits are compared, and they
            // are 99 followed by the number padded with zeros.
            Assert.Equal("9900000000420", EanHelper.EanNumForLastCall(42).Substring(0, 12) + "0");
            Assert.Equal(EanHelper.Ean(EanHelper.EanNum("990000000042")), EanHelper.EanForLastCall(42));
            Assert.StartsWith("5", EanHelper.Ean("590123412345"));
            // The barcode-font text built from the number starts with its first digit and ends
            // with "+".
            Assert.EndsWith("+", EanHelper.Ean("590123412345"));
        }

        [Fact]
        public void LoggerWritesTheEntry()
        {
            // Mono keeps the Event Log as files under the folder this variable names.
            var store = Path.Combine(Path.GetTempPath(), "nerp-eventlog");
            // Entries logged after this point land in files under the store folder, which the
            // assertions below read back.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            Logger.SetLogLevel(LoggerLevel.Verbose);
            var marker = "base-test-" + Guid.NewGuid();
            Logger.Error(marker);
            Logger.VerboseWarning(marker + "-verbose");
            Logger.SetLogLevel(LoggerLevel.Normal);
            // After the level returns to Normal, the debug entry must not be written, while the
            // verbose warning logged at Verbose level must be.
            Logger.DebugInfo(marker + "-debug");
            var text = string.Join("\n", Directory.GetFiles(store, "*", SearchOption.AllDirectories).Select(File.ReadAllText));
            Assert.Contains(marker, text);
            Assert.Contains(marker + "-verbose", text);
            Assert.DoesNotContain(marker + "-debug", text);
            // Trace output carries the calling source file's name.
            Assert.Contains("BaseTests.cs", LogHelper.Trace("x"));

            // Where its event source cannot be registered, a new process's logger still writes, to its file, from several threads at once.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:/proc/nerp-eventlog");
            // A fresh AppDomain gives the logger new static state, so it tries again to register
            // its event source under the unwritable /proc path.
            var domain = AppDomain.CreateDomain("no-event-source", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // Twenty parallel Error calls check that the file fallback survives concurrent
                // writers.
                domain.DoCallBack(logWithoutEventSource);
            }
            finally
            {
                // Unloading and restoring the variable in finally keeps later tests in the
                // collection on the writable store even if the callback throws.
                AppDomain.Unload(domain);
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            }
            // The fallback writes to Log.txt in the program's current folder.
            Assert.Contains("no-event-source-entry", File.ReadAllText(Path.Combine(FolderHelper.Current.Path, "Log.txt")));
        }

        private static void logWithoutEventSource() => Parallel.For(0, 20, i => Logger.Error("no-event-source-entry"));

        [Fact]
        public void Md5IsUpperHex()
        {
            // The MD5 digest of "abc" is printed as uppercase hex with no separators.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Md5Helper.CreateMD5("abc"));
        }

        [Fact]
        public void ColorNamesAreTheNearest()
        {
            Assert.Equal("Red", ColorHelper.getColorNameFromHexRgb("#FE0101", ColorHelper.ColorsList).Name);
            // Read as BGR the same bytes reverse to 0101FE, so the nearest name becomes Blue.
            Assert.Equal("Blue", ColorHelper.getColorNameFromHexBgr("#FE0101", ColorHelper.ColorsList).Name);
            // The three-digit short form is not parsed and gives null.
            Assert.Null(ColorHelper.getColorNameFromHexRgb("#FFF", ColorHelper.ColorsList));
            // The arguments come out in reverse order: the first, 12, becomes the last pair 0C.
            Assert.Equal("#0A0B0C", ColorHelper.gexHexColor(12, 11, 10));
            Assert.Equal("255", ColorHelper.GetColorPorRev("#FF0000"));
        }

        [Fact]
        public void NetworkProbesOnLoopback()
        {
            Assert.Equal(IPStatus.Success, NetHelper.TryPing("127.0.0.1", 2000));
            // A blank host maps to BadDestination instead of an exception.
            Assert.Equal(IPStatus.BadDestination, NetHelper.TryPing(" ", 2000));
            // The port after the colon is stripped.
            Assert.Equal("127.0.0.1", NetHelper.GetHost("127.0.0.1:8080"));
            Assert.NotNull(NetHelper.GetLocalIPAddress());
        }

        [Fact]
        public void PredicatesCombine()
        {
            Expression<Func<int, bool>> even = x => x % 2 == 0;
            Expression<Func<int, bool>> big = x => x > 10;
            // AndAlso and OrElse merge the two lambdas into one expression over a single
            // parameter: 12 passes both, 8 only the first, 11 only the second, and 7 neither.
            var and = even.AndAlso(big).Compile();
            var or = even.OrElse(big).Compile();
            Assert.True(and(12));
            Assert.False(and(8));
            Assert.True(or(8));
            Assert.True(or(11));
            Assert.False(or(7));
        }

        [Fact]
        public void BuffersKeepTheirRules()
        {
            var changed = 0;
            var concurrent = new ConcurrentBuffer<string>("a");
            concurrent.OnValueChanged += (s, e) => changed++;
            concurrent.Value = "b";
            Assert.Equal("b", concurrent.GetValueAndEmpty());
            Assert.Null(concurrent.Value);
            // Emptying through GetValueAndEmpty does not raise OnValueChanged, so only the set to
            // "b" is counted.
            Assert.Equal(1, changed);

            // Each value set leaves the buffer once: taken, or replaced by the next one.
            var shared = new ConcurrentBuffer<object>();
            int replaced = 0, taken = 0;
            // OldValue is non-null only when a set overwrites a value that was not taken yet;
            // boxed 0 counts as non-null.
            shared.OnValueChanged += (s, e) => replaced += e.OldValue != null ? 1 : 0;
            var producer = Task.Run(() => { for (int i = 0; i < 100000; i++) shared.Value = i; });
            while (!producer.IsCompleted)
                taken += shared.GetValueAndEmpty() != null ? 1 : 0;
            // One last take after the producer finishes collects the value it set last.
            taken += shared.GetValueAndEmpty() != null ? 1 : 0;
            Assert.Equal(100000, taken + replaced);

            var quick = new LimitedBuffer<int>();
            for (int i = 0; i < 100; i++)
                quick.Add(i);
            // The parameterless constructor keeps all 100 items.
            Assert.Equal(100, quick.Count());

            // With a limit of 2 and TimeSpan.Zero, the test expects no expiry, only the two newest
            // kept: x is dropped, and y is oldest.
            var limited = new LimitedBuffer<string>(TimeSpan.Zero, 2);
            foreach (var s in new[] { "x", "y", "z" })
            {
                limited.Add(s);
                System.Threading.Thread.Sleep(5);
            }
            Assert.Equal(2, limited.Count());
            Assert.Equal("y", limited.First());
            // PopLast returns the newest item and removes it.
            Assert.Equal("z", limited.PopLast());
            Assert.False(limited.Exist("z"));

            var expiring = new LimitedBuffer<string>(TimeSpan.FromMilliseconds(50));
            expiring.Add("old");
            // Sleeping 120 ms is well past the 50 ms lifetime; either emptiness check is accepted.
            System.Threading.Thread.Sleep(120);
            Assert.True(expiring.IsEmpty || expiring.Count() == 0);
        }

        [Fact]
        public void DbNameAndAddressRules()
        {
            // A blank name falls back to ERP, and a non-blank one is trimmed.
            Assert.Equal("ERP", GlobalStaticMethods.DbNameOrDefault("  "));
            Assert.Equal("Shop", GlobalStaticMethods.DbNameOrDefault(" Shop "));
            // A null address falls back to the second argument.
            Assert.Equal("10.0.0.5", GlobalStaticMethods.DbAddressOrDefault(null, "10.0.0.5"));
            Assert.True(GlobalStaticMethods.IsLocalDbAddress("localhost\\SQLEXPRESS"));
            Assert.True(GlobalStaticMethods.IsLocalDbAddress(".:1433"));
            // An address counts as local for localhost with an instance name, for "." with a port,
            // and for null; any other host name is remote.
            Assert.True(GlobalStaticMethods.IsLocalDbAddress(null));
            Assert.False(GlobalStaticMethods.IsLocalDbAddress("db.example.org"));
            // The database password comes from the program's settings only.
            Assert.Null(GlobalStaticMethods.PswDb);
        }
    }
}
