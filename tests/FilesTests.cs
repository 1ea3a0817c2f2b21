/*
 * Tests the Common helpers that deal with files and outside services, each against a local peer.
 * These cover Excel export and NPOI workbooks, the gzipped SQLite item catalogue, an ONVIF camera,
 * SMTP mail over STARTTLS with AUTH LOGIN, FTP downloads, HTTP requests through HttpListener, the
 * configuration-file watch and embedded resources. xUnit builds a new instance for each test, so
 * each test gets its own temp directory, created in the constructor and deleted recursively in
 * Dispose. Peers listen on free loopback ports. Outside tools come from the system: openssl for
 * the certificate, ln for a symlink and /usr/bin/python3 for the FTP server.
 */
using System.Collections.Concurrent;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Common.Helper;
using Common.Model;
using Common.Model.Descriptors;
using Common.StringFormat;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using OnvifCameraStandIn;
using StandardHelper.Enum;
using Xunit;

namespace Tests
{
    public class FilesTests : IDisposable
    {
        /// <summary>
        /// Row type for the export tests: Code and Price are exported, Note's SkipExport(1) keeps
        /// it out unless type 1 is included, and ID comes from the Models base, as the descriptor
        /// test shows.
        /// </summary>
        public class Line : Models
        {
            public string Code { get; set; }
            public double Price { get; set; }
            [SkipExport(1)]
            public string Note { get; set; }
        }

        /// <summary>
        /// Nests one Line and two Line arrays so that flattening can be checked: each nested Line
        /// adds its own Code column, and the two arrays are written side by side over shared rows.
        /// </summary>
        public class Doc : Models
        {
            public string Code { get; set; }
            public Line Main { get; set; }
            public Line[] A { get; set; }
            public Line[] B { get; set; }
            public double Total { get; set; }
        }

        /// <summary>
        /// A GUID makes the directory unique to this instance, so parallel test classes and
        /// separate runs do not share files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "files-tests-" + Guid.NewGuid().ToString("N"));

        public FilesTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Binds port 0 so the OS picks a free loopback port, then releases it for the caller to
        /// use.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Flattens a sheet to text: the existing cells of each row are joined by "|" and rows 0 to
        /// LastRowNum by ";", so a header and two rows give "Code|Price;A|1.5;B|2". A sheet with
        /// nothing written gives "", as sheet C shows.
        /// </summary>
        private static string Cells(NPOI.SS.UserModel.ISheet sheet) =>
            string.Join(";", Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => string.Join("|", sheet.GetRow(r).Cells)));

        // Answers the SaveFileDialog (a Mono WinForms form under Xvfb) with a file name, or cancels it.
        private static void AnswerSaveDialog(string fileName)
        {
            // A WinForms timer ticks through the UI message loop, which the modal dialog keeps
            // running, so it fires while the export call is blocked in the dialog; it polls every
            // 300 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The last open form is taken as the dialog; until a form appears the tick returns
                // and polling goes on.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (form == null) return;
                // Disposing the timer stops it, so the dialog is answered only once.
                timer.Dispose();
                if (fileName != null)
                    form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*")).Text = fileName;
                // Clicking Save or Cancel closes the dialog, and the export call goes on with the
                // chosen name or with no file.
                form.Controls.OfType<Button>().First(b => b.Text == (fileName != null ? "Save" : "Cancel")).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void ExportToExcelWritesRowsThatNpoiReadsBack()
        {
            var file = Path.Combine(_dir, "lines.xlsx");
            // Each KeyString's key names the property to read and its value is the header text, as
            // the "Doc" header in the next call shows.
            var columns = new List<KeyString> { new KeyString("Code", "Code"), new KeyString("Price", "Price") };
            Assert.True(ExportToExcelHelper.ExportToExcel(columns, "Lines", new[] { new Line { Code = "A", Price = 1.5 }, new Line { Code = "B", Price = 2 } }, file));
            Assert.Equal("Code|Price;A|1.5;B|2", Cells(NpoiHelper.ReadWorkbook(file).GetSheet("Lines")));

            // This overload writes a header object above its lines on one sheet: the header's
            // column title, its value, then the line columns and rows, giving
            // "Doc;D1;Code|Price;A|3".
            ExportToExcelHelper.ExportToExcel(new[] { new KeyString("Code", "Doc") }, columns, "Doc", new Line { Code = "D1" }, new[] { new Line { Code = "A", Price = 3 } }, file);
            Assert.Equal("Doc;D1;Code|Price;A|3", Cells(NpoiHelper.ReadWorkbook(file).GetSheet("Doc")));

            // Two arrays share their rows; a missing nested object or an empty array keeps its columns.
            var docs = new[]
            {
                new Doc { Code = "D1", Main = new Line { Code = "m" }, A = new[] { new Line { Code = "a1" }, new Line { Code = "a2" } }, B = new[] { new Line { Code = "b1" }, new Line { Code = "b2" } }, Total = 5 },
                new Doc { Code = "D2", A = new Line[0], Total = 7 },
            };
            // The header row is Doc.Code, Main.Code, A's Code, B's Code and Total. D1 has two
            // entries in each array, so a1 and b1 share its first row. The second row holds only
            // a2 and b2, because Cells lists only cells that exist. D2 has no Main, an empty A and
            // no B, so those three cells stay blank in "D2||||7".
            Assert.True(ExportToExcelHelper.ExportToExcel(new List<KeyString> { new KeyString("Code", "Code"), new KeyString("Total", "Total") }, "Docs", docs, file));
            Assert.Equal("Code|Code|Code|Code|Total;D1|m|a1|b1|5;a2|b2;D2||||7", Cells(NpoiHelper.ReadWorkbook(file).GetSheet("Docs")));
        }

        [Fact]
        public void ExportToExcelAsksTheFileNameThroughTheSaveDialog()
        {
            var file = Path.Combine(_dir, "multi.xlsx");
            // The answer is scheduled before the export starts, because the export blocks in the
            // modal dialog until the timer answers it.
            AnswerSaveDialog(file);
            ExportToExcelHelper.ExportToExcelMultiTable(new[] { "A", "A", "B", "C" },
                new[] { new[] { new KeyString("Code", "Code") }, new[] { new KeyString("Code", "Code") }, new[] { new KeyString("Price", "Price") }, new[] { new KeyString("Code", "Code") } },
                new[] { new Models[] { new Line { Code = "x" } }, new Models[] { new Line { Code = "y" } }, new Models[] { new Line { Price = 3 } }, new Models[0] }, "multi");
            var workbook = NpoiHelper.ReadWorkbook(file);
            Assert.Equal("Code;x;Code;y", Cells(workbook.GetSheet("A")));
            Assert.Equal("Price;3", Cells(workbook.GetSheet("B")));
            // The two tables named A share one sheet one after the other, and C's empty model
            // array leaves its sheet without even a header row.
            Assert.Equal("", Cells(workbook.GetSheet("C")));

            // Cancelling the dialog makes ExportToExcel without a file name return false.
            AnswerSaveDialog(null);
            Assert.False(ExportToExcelHelper.ExportToExcel(new List<KeyString>(), "Lines", new Line[0]));
        }

        [Fact]
        public void SkipExportLeavesAPropertyOutUnlessItsTypeIsIncluded()
        {
            var all = new List<KeyString>();
            // With no type included, Note's SkipExport(1) leaves it out and Code, ID and Price
            // remain; they are sorted because the order of the list is not checked.
            ExportToExcelHelper.ListDescriptorTrue(all, typeof(Line), 1);
            Assert.Equal(new[] { "Code", "ID", "Price" }, all.Select(k => k.Key).OrderBy(k => k));
            var included = new List<KeyString>();
            // Including type 1, the type in Note's attribute, brings Note into the list.
            ExportToExcelHelper.ListDescriptorTrue(included, typeof(Line), 1, 1);
            Assert.Contains("Note", included.Select(k => k.Key));
        }

        [Fact]
        public void NpoiHelperWritesAndReadsXlsxAndXls()
        {
            // The same steps run for an XSSF and an HSSF workbook; the file name ends with the
            // workbook's class name, not .xlsx or .xls, yet ReadWorkbook must return the same
            // workbook class.
            foreach (var workbook in new NPOI.SS.UserModel.IWorkbook[] { new XSSFWorkbook(), new HSSFWorkbook() })
            {
                var file = Path.Combine(_dir, "book." + workbook.GetType().Name);
                // The inner CreateSheet adds sheet "S" to the workbook, and the outer overload
                // creates row 0 on that sheet.
                var row = NpoiHelper.CreateSheet(NpoiHelper.CreateSheet(workbook, "S"), 0);
                NpoiHelper.CreateCell(row, 0, "text");
                NpoiHelper.CreateCell(row, 1, 2.5);
                NpoiHelper.CreateCell(row, 2, true);
                Assert.True(NpoiHelper.SaveWorkbook(workbook, file));
                var read = NpoiHelper.ReadWorkbook(file);
                Assert.IsType(workbook.GetType(), read);
                // The boolean cell reads back as "TRUE", the text NPOI gives a boolean cell.
                Assert.Equal("text|2.5|TRUE", Cells(read.GetSheet("S")));
            }
            // A missing file reads as null and a null workbook saves as false; neither call
            // throws.
            Assert.Null(NpoiHelper.ReadWorkbook(Path.Combine(_dir, "missing.xlsx")));
            Assert.False(NpoiHelper.SaveWorkbook(null, Path.Combine(_dir, "none.xlsx")));
        }

        [Fact]
        public void ItemCatalogFileIsAGzippedSqliteDatabase()
        {
            // Item 1 has a blank barcode, and both items carry barcode 800, with multipliers 1 and
            // 6. The expected rows "800:1x1;801:2x6" and a count of 2 show that the blank is
            // dropped and a repeated barcode keeps only its first item.
            var items = new[]
            {
                new ItemCatalogModel { ID = 1, ItemCode = "A1", Description = "Apple", PxC = 1, VatValue = 4, Price = 1.5, LastBuyDate = new DateTime(2026, 1, 2),
                    Barcodes = new[] { new ItemCatalogBarcodeModel { Barcode = "800", Multiplier = 1 }, new ItemCatalogBarcodeModel { Barcode = "" } } },
                new ItemCatalogModel { ID = 2, ItemCode = "B2", Description = "Pear", VatValue = 22,
                    Barcodes = new[] { new ItemCatalogBarcodeModel { Barcode = "800", Multiplier = 6 }, new ItemCatalogBarcodeModel { Barcode = "801", Multiplier = 6 } } },
            };
            // Build returns the gzip-compressed bytes of a SQLite database and reports the number
            // of barcodes written through its out parameter.
            var catalogue = ItemCatalogFile.Build(items, out var barcodes);
            Assert.Equal(2, barcodes);
            var db = Path.Combine(_dir, "catalogue.db");
            // The bytes are unzipped to a file, because the SQLite connection opens the database
            // by path.
            using (var gz = new GZipStream(new MemoryStream(catalogue), CompressionMode.Decompress))
            using (var file = File.Create(db))
                gz.CopyTo(file);
            using (var cn = new SQLiteConnection("Data Source=" + db))
            {
                cn.Open();
                var cmd = cn.CreateCommand();
                // The search columns hold lower-cased copies (A1 becomes a1, Apple becomes apple).
                // Item B2, with no Price set, has a NULL price, shown as "-" by ifnull, and its
                // unset LastBuyDate is stored as 0 ticks.
                cmd.CommandText = "SELECT group_concat(ItemCodeSearch || ',' || DescriptionSearch || ',' || ifnull(Price, '-') || ',' || LastBuyDateTicks, ';') FROM Items";
                Assert.Equal("a1,apple,1.5," + new DateTime(2026, 1, 2).Ticks + ";b2,pear,-,0", cmd.ExecuteScalar());
                cmd.CommandText = "SELECT group_concat(Barcode || ':' || ItemID || 'x' || Multiplier, ';') FROM Barcodes";
                Assert.Equal("800:1x1;801:2x6", cmd.ExecuteScalar());
                // The BuiltAtTicks row is excluded, so the expected string holds whatever that
                // row's value is.
                cmd.CommandText = "SELECT group_concat(Key || '=' || Value, ';') FROM Info WHERE Key <> 'BuiltAtTicks'";
                Assert.Equal("SchemaVersion=1;ItemCount=2;BarcodeCount=2", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void OnvifHelperReadsProfilesAndRtspUrlFromTheCamera()
        {
            using (var camera = new OnvifCamera("admin", "pw", "main", "sub"))
            {
                // The camera is built with the account and two profile names, which GetProfiles
                // reads back in that order.
                Assert.Equal(new[] { "main", "sub" }, OnvifHelper.GetProfiles(camera.Address, "admin", "pw"));
                Assert.Equal("rtsp://127.0.0.1:554/sub", OnvifHelper.GetRtspUrl(camera.Address, "admin", "pw", "sub"));
                // A wrong password reaches the caller as a WebException whose response status is
                // 401 Unauthorized.
                var denied = Assert.Throws<WebException>(() => OnvifHelper.GetProfiles(camera.Address, "admin", "wrong"));
                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)denied.Response).StatusCode);
            }
        }

        // A loopback SMTP peer: STARTTLS with a self-signed certificate, AUTH LOGIN, then the message.
        private static void ServeSmtp(TcpClient client, X509Certificate2 certificate, ConcurrentQueue<string> received)
        {
            using (client)
            {
                // stream is reassigned when STARTTLS wraps it in an SslStream; reader and writer
                // are rebuilt on top of it, and EHLO checks the stream type to know whether TLS is
                // already up.
                Stream stream = client.GetStream();
                var reader = new StreamReader(stream);
                // SMTP lines end in CRLF, and AutoFlush sends each reply at once, so the client
                // never waits on a buffered line.
                var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                var text = new StringBuilder();
                // The greeting comes first, because the client waits for a 220 before it sends
                // EHLO.
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var command = line.Split(' ')[0].ToUpperInvariant();
                    if (command == "EHLO")
                        writer.WriteLine(stream is SslStream ? "250-localhost\r\n250 AUTH LOGIN" : "250-localhost\r\n250 STARTTLS");
                    else if (command == "STARTTLS")
                    {
                        writer.WriteLine("220 ready");
                        var ssl = new SslStream(stream);
                        // Handshakes as the server with the self-signed certificate; the client
                        // accepts it through the validation callback the test sets.
                        ssl.AuthenticateAsServer(certificate);
                        stream = ssl;
                        reader = new StreamReader(stream);
                        writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                    }
                    else if (command == "AUTH")
                    {
                        // Two 334 prompts are each answered by one base64 line. The decoded user
                        // and password are recorded as "user=... password=..." on the first line
                        // of the entry, which the mail checks match with StartsWith.
                        writer.WriteLine("334 VXNlcm5hbWU6");
                        text.Append("user=" + Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine())));
                        writer.WriteLine("334 UGFzc3dvcmQ6");
                        text.AppendLine(" password=" + Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine())));
                        writer.WriteLine("235 ok");
                    }
                    else if (command == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        // Every message line up to the lone "." terminator is recorded.
                        while ((line = reader.ReadLine()) != ".")
                            text.AppendLine(line);
                        writer.WriteLine("250 queued");
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else
                        writer.WriteLine("250 ok");
                }
                // The queue gets one entry per connection: the credentials line followed by the
                // text of every message sent over that connection.
                received.Enqueue(text.ToString());
            }
        }

        private X509Certificate2 SelfSignedCertificate()
        {
            // openssl first writes a key and a self-signed certificate for CN localhost, valid one
            // day, then packs both into a PKCS#12 file with the password the constructor below
            // uses.
            var key = Path.Combine(_dir, "key.pem");
            var cert = Path.Combine(_dir, "cert.pem");
            var pfx = Path.Combine(_dir, "cert.pfx");
            foreach (var args in new[]
            {
                $"req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -days 1 -keyout {key} -out {cert}",
                // Mono reads PKCS#12 with the older ciphers only.
                $"pkcs12 -export -inkey {key} -in {cert} -out {pfx} -passout pass:x -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1",
            })
                using (var p = Process.Start(new ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true }))
                {
                    // Reading stderr to its end before WaitForExit keeps openssl from blocking on
                    // a full pipe.
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                }
            return new X509Certificate2(pfx, "x");
        }

        [Fact]
        public void MailHelperSendsThroughItsSmtpServer()
        {
            var certificate = SelfSignedCertificate();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = new ConcurrentQueue<string>();
            // While error mails are on, the errors that tests running beside this one log are mailed too; the note goes last.
            var server = Task.Run(() =>
            {
                // AcceptTcpClient blocks, so connections are served one after another until a
                // recorded entry contains "Subject: Note".
                while (!received.Any(m => m.Contains("Subject: Note")))
                    ServeSmtp(listener.AcceptTcpClient(), certificate, received);
            });
            // Accepts any server certificate so the client can use the self-signed one; finally
            // resets it to null so later connections in the process validate as usual.
            ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => true;
            try
            {
                MailHelper.ServerSMTP = "127.0.0.1";
                MailHelper.ServerPortSMTP = ((IPEndPoint)listener.LocalEndpoint).Port;
                MailHelper.Mail = "shop@example.test";
                MailHelper.Password = "secret";
                MailHelper.MailLog = "log@example.test";
                MailHelper.PasswordLog = "logsecret";
                // Error mails are on only around this one Logger.Error call, which must produce a
                // mail whose subject is Error and whose body holds the message.
                Logger.SetLogLevel(LoggerLevel.Normal, sendMail: true);
                Logger.Error("Till 3 lost its printer");
                Logger.SetLogLevel(LoggerLevel.Normal);
                // This call passes its attachment as bytes with a content type and a To override;
                // the note below passes its attachment as a string.
                MailHelper.SendEmail("Report", "See the attachment", "report.csv", new byte[] { 65, 66 }, "text/csv", to: "boss@example.test");
                MailHelper.SendEmail("Note", "See the note", "note.txt", attachContent: "perché");
                MailHelper.SendEmailLog("Log", "Something happened");
                MailHelper.Init();
                Assert.True(server.Wait(TimeSpan.FromSeconds(60)));
                MailHelper.Dispose();
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = null;
                listener.Stop();
            }
            var mails = received.ToArray();
            var log = mails.Single(m => m.Contains("Subject: Log"));
            Assert.StartsWith("user=log@example.test password=logsecret", log);
            // The log mail logs in with the log account and every other entry with the shop
            // account, each matched on the credentials line that ServeSmtp records first.
            Assert.All(mails.Where(m => m != log), m => Assert.StartsWith("user=shop@example.test password=secret", m));
            var report = mails.Single(m => m.Contains("Subject: Report"));
            Assert.Contains("To: boss@example.test", report);
            Assert.Contains("filename=report.csv", report);
            Assert.Contains("QUI=", report);
            // The note's attachment text, with its accented character, is matched as the base64 of
            // its UTF-8 bytes, the form it takes in the message.
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("perché")), mails.Single(m => m.Contains("Subject: Note")));
            Assert.Contains("To: shop@example.test", log);
            Assert.Contains("Something happened", log);
            // The error mail carries the logged text after ">Message: ".
            Assert.Contains(mails, m => m.Contains("Subject: Error") && m.Contains(">Message: Till 3 lost its printer"));
        }

        [Fact]
        public void FtpHelperDownloadsAFileAndAFolder()
        {
            var root = Directory.CreateDirectory(Path.Combine(_dir, "ftp")).FullName;
            File.WriteAllText(Path.Combine(root, "price.txt"), "A1;1.50");
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            File.WriteAllText(Path.Combine(root, "sub", "a.txt"), "nested");
            // today.txt is a symlink to price.txt, so the directory download also meets a link in
            // the listing.
            Process.Start(new ProcessStartInfo("ln", "-s price.txt today.txt") { WorkingDirectory = root, UseShellExecute = false }).WaitForExit();
            var port = FreePort();
            // The FTP server is Debian's python3-pyftpdlib; its listings start with a total line, as ls -l and many servers write.
            var server = "import pyftpdlib.filesystems as f, pyftpdlib.__main__ as m; g = f.AbstractedFS.format_list; f.AbstractedFS.format_list = lambda s, *a, **k: iter([b'total 2\\r\\n'] + list(g(s, *a, **k))); m.main()";
            using (var ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-c \"{server}\" -i 127.0.0.1 -p {port} -u user -P pw -d {root}") { UseShellExecute = false, RedirectStandardError = true }))
            {
                // stderr is drained asynchronously with an empty handler, so the server's log
                // output cannot fill the pipe and stall it.
                ftp.ErrorDataReceived += (s, e) => { };
                ftp.BeginErrorReadLine();
                try
                {
                    // Waits up to 100 × 100 ms, ten seconds, for the server to accept a TCP
                    // connection.
                    for (int i = 0; i < 100; i++)
                    {
                        try { new TcpClient("127.0.0.1", port).Close(); break; }
                        catch (SocketException) { Thread.Sleep(100); }
                    }
                    var output = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;
                    Assert.True(FtpHelper.DownloadFile("127.0.0.1:" + port, "user", "pw", "/price.txt", output));
                    Assert.Equal("A1;1.50", File.ReadAllText(Path.Combine(output, "price.txt")));
                    // A wrong password makes DownloadFile return false rather than throw.
                    Assert.False(FtpHelper.DownloadFile("127.0.0.1:" + port, "user", "bad", "/price.txt", output));

                    var mirror = Directory.CreateDirectory(Path.Combine(_dir, "mirror")).FullName;
                    FtpHelper.DownloadFtpDirectory("ftp://127.0.0.1:" + port + "/", new NetworkCredential("user", "pw"), mirror);
                    Assert.Equal("A1;1.50", File.ReadAllText(Path.Combine(mirror, "price.txt")));
                    Assert.Equal("nested", File.ReadAllText(Path.Combine(mirror, "sub", "a.txt")));
                    Assert.Equal("A1;1.50", File.ReadAllText(Path.Combine(mirror, "today.txt")));
                }
                finally
                {
                    // Kill runs in finally, so a failing assertion does not leave the FTP server
                    // running.
                    ftp.Kill();
                }
            }
        }

        [Fact]
        public void HttpsRequestSendsTheRequestAndReadsTheAnswer()
        {
            // The request goes over plain http on a free port; HttpListener prefixes must end in a
            // slash.
            var url = "http://127.0.0.1:" + FreePort() + "/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                var server = Task.Run(() =>
                {
                    // Serves exactly the two requests below, echoing the method, Authorization
                    // header, content type and body joined by "|"; /api gets 200 and any other
                    // path 404.
                    for (int i = 0; i < 2; i++)
                    {
                        var ctx = listener.GetContext();
                        var answer = Encoding.UTF8.GetBytes(ctx.Request.HttpMethod + "|" + ctx.Request.Headers["Authorization"] + "|" + ctx.Request.ContentType + "|" + new StreamReader(ctx.Request.InputStream).ReadToEnd());
                        ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/api" ? 200 : 404;
                        ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                        ctx.Response.Close();
                    }
                });
                // The 200 answer makes the call return true and hands the echoed body back through
                // response.
                Assert.True(HttpsHelper.HttpsRequest(url + "api", "POST", 5000, "Bearer t", "application/json", "{\"a\":1}", out var response));
                Assert.Equal("POST|Bearer t|application/json|{\"a\":1}", response);
                // For the 404 the call returns false, and response still carries text that
                // contains the status code.
                Assert.False(HttpsHelper.HttpsRequest(url + "missing", "GET", 5000, null, null, null, out response));
                Assert.Contains("404", response);
                // Waiting on the server task surfaces any exception it threw.
                server.Wait();
            }
        }

        /// <summary>
        /// Target object for FileConfigWatch: TillNumber is filled from the appSettings key of the
        /// same name.
        /// </summary>
        public class TillSettings
        {
            public int TillNumber { get; set; }
        }

        [Fact]
        public void FileConfigWatchRaisesWhenTheConfigFileChanges()
        {
            // The test rewrites the test host's own .config file, located through
            // ConfigurationManager, and restores the original text in finally.
            var path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            var original = File.ReadAllText(path);
            var settings = new TillSettings();
            using (var changed = new ManualResetEventSlim())
            using (var watch = new FileConfigWatch(settings, true))
            {
                Assert.Equal(Path.GetFileName(path), watch.Filename);
                watch.OnFileConfigChanged += (s, e) => changed.Set();
                try
                {
                    // Inserting the appSettings entry right after <configuration> sets TillNumber
                    // to 7; the change event is awaited for up to ten seconds before the property
                    // is checked.
                    File.WriteAllText(path, original.Replace("<configuration>", "<configuration><appSettings><add key=\"TillNumber\" value=\"7\" /></appSettings>"));
                    Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
                    Assert.Equal(7, settings.TillNumber);
                }
                finally
                {
                    File.WriteAllText(path, original);
                }
            }
        }

        [Fact]
        public void ResourcesHaveTheManifestNamesTheirDesignersAsk()
        {
            // The images are read under the manifest name Common.GlobalResources in the assembly
            // that holds FtpHelper, and each one must load as a Bitmap.
            var images = new ResourceManager("Common.GlobalResources", typeof(FtpHelper).Assembly);
            foreach (var name in new[] { "GifLoadCyneren", "Load1", "Load2", "Load3", "LoadGif" })
                Assert.IsType<System.Drawing.Bitmap>(images.GetObject(name));
            // Under the invariant culture, YearMonthDay writes day/month/year with slashes, and
            // WeightKg writes three decimals followed by " kg", so 1.5 becomes "1.500 kg".
            Assert.Equal("02/01/2026", new DateTime(2026, 1, 2).ToString(LR_StringFormat.YearMonthDay, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal("1.500 kg", 1.5.ToString(LR_StringFormat.WeightKg, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
