/*
 * Queues mail messages and sends them from a background loop through one of two SMTP clients, one
 * for ordinary mail and one for log mail. The properties hold the server and credentials; Init
 * must run after they are set, since it builds both clients from them and starts the loop. The
 * SendEmail overloads and SendEmailLog only build a MailMessage and enqueue it, so callers never
 * wait on SMTP; a failure while building is logged through Logger and that message is dropped.
 * Dispose stops the loop after its current pass.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Net.Mime;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace Common.Helper
{
    public static class MailHelper
    {
        /// <summary>
        /// Read by the sending loop before each pass; Dispose clears it.
        /// </summary>
        private static bool _continue = true;
        /// <summary>
        /// _queue is sent through _smtp and _queueLog through _smtpLog.
        /// </summary>
        private static readonly ConcurrentQueue<MailMessage> _queue = new ConcurrentQueue<MailMessage>();
        private static readonly ConcurrentQueue<MailMessage> _queueLog = new ConcurrentQueue<MailMessage>();
        private static SmtpClient _smtp;
        private static SmtpClient _smtpLog;
        public static string Mail { get; set; }
        public static string Password { get; set; }
        public static string MailLog { get; set; }
        public static string PasswordLog { get; set; }
        public static string ServerSMTP { get; set; } = "smtp.gmail.com";
        public static int ServerPortSMTP { get; set; } = 587;

        public static void Init()
        {
            // Call once after setting the properties: each call replaces both clients and starts
            // another loop over the same queues.
            _smtp = new SmtpClient(ServerSMTP, ServerPortSMTP);
            _smtp.Credentials = new NetworkCredential(Mail, Password);
            _smtp.EnableSsl = true;

            _smtpLog = new SmtpClient(ServerSMTP, ServerPortSMTP);
            // The log client falls back to the main account for each of MailLog and PasswordLog
            // that is null.
            _smtpLog.Credentials = new NetworkCredential(MailLog ?? Mail, PasswordLog ?? Password);
            _smtpLog.EnableSsl = true;

            run();
        }

        public static void SendEmailLog(string subject, string body, string from = null, string to = null, string cc = null)
        {
            try
            {
                // from and to default to Mail, so Mail must be set first; if both from and Mail
                // are null, MailAddress throws and the exception is logged instead of a message
                // being queued.
                var message = new MailMessage {From = new MailAddress(from ?? Mail), To = {to ?? Mail}, Subject = subject, Body = body, IsBodyHtml = false};
                if (!string.IsNullOrEmpty(cc))
                {
                    message.CC.Add(new MailAddress(cc));
                }
                // Goes on the log queue, which the loop sends with the log account's client.
                _queueLog.Enqueue(message);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public static void SendEmail(string subject, string body, string from = null, string to = null, string cc = null)
        {
            try
            {
                // Takes a single recipient and a single cc address, unlike the overload that
                // attaches a file by path.
                var message = new MailMessage {From = new MailAddress(from ?? Mail), To = {to ?? Mail}, Subject = subject, Body = body, IsBodyHtml = false};
                if (!string.IsNullOrEmpty(cc))
                {
                    message.CC.Add(new MailAddress(cc));
                }
                _queue.Enqueue(message);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public static void SendEmail(string subject, string body, string fileName, string contentType = "text/plain", string from = null, string to = null, string cc = null)
        {
            try
            {
                var message = new MailMessage();
                message.From = new MailAddress(from ?? Mail);
                if (to != null)
                {
                    // A to list separated by commas or semicolons becomes one recipient per piece;
                    // with to null, the else branch adds Mail.
                    var toaddress = to.Replace(",", ";").Split(';');
                    foreach (string toadd in toaddress)
                    {
                        message.To.Add(toadd);
                    }
                }
                else
                {
                    message.To.Add(to ?? Mail);
                }

                if (!string.IsNullOrEmpty(cc))
                {
                    var ccaddress = cc.Replace(",", ";").Split(';');
                    foreach (string ccadd in ccaddress)
                    {
                        message.CC.Add(new MailAddress(ccadd));
                    }
                }

                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = false;
                // The file is read fully into memory when the message is queued, and the
                // attachment is named with fileName exactly as passed.
                var attach = new Attachment(new MemoryStream(File.ReadAllBytes(fileName)), new ContentType(contentType));
                attach.ContentDisposition.FileName = fileName;
                message.Attachments.Add(attach);

                _queue.Enqueue(message);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public static void SendEmail(string subject, string body, string fileName, byte[] attachByteArray, string contentType = "text/plain", string from = null, string to = null, string cc = null)
        {
            try
            {
                var message = new MailMessage { From = new MailAddress(from ?? Mail), To = { to ?? Mail }, Subject = subject, Body = body, IsBodyHtml = false };
                if (!string.IsNullOrEmpty(cc))
                {
                    message.CC.Add(new MailAddress(cc));
                }
                var attach = new Attachment(new MemoryStream(attachByteArray), new ContentType(contentType));
                attach.ContentDisposition.FileName = fileName;
                message.Attachments.Add(attach);
                _queue.Enqueue(message);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public static void SendEmail(string subject, string body, string fileName, string attachContent, string contentType = "text/plain", string from = null, string to = null, string cc = null)
        {
            try
            {
                var message = new MailMessage { From = new MailAddress(from ?? Mail), To = { to ?? Mail }, Subject = subject, Body = body, IsBodyHtml = false };
                if (!string.IsNullOrEmpty(cc))
                {
                    message.CC.Add(new MailAddress(cc));
                }
                // The text is encoded as UTF-8 bytes before being attached.
                var attach = new Attachment(new MemoryStream(Encoding.UTF8.GetBytes(attachContent)), new ContentType(contentType));
                attach.ContentDisposition.FileName = fileName;
                message.Attachments.Add(attach);
                _queue.Enqueue(message);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        private static void run()
        {
            // Each pass sends at most one message from each queue and then sleeps 5 seconds, even
            // when a queue is empty or a send fails. Example: 12 messages on the main queue take
            // about a minute to go out.
            Task.Run(() =>
            {
                while (_continue)
                {
                    try
                    {
                        if (_queue?.TryDequeue(out var m) ?? false)
                        {
                            // A message that fails has already been dequeued and is not retried;
                            // the exception is logged, and a failure here also skips the log queue
                            // for that pass.
                            _smtp.Send(m);
                        }

                        if (_queueLog?.TryDequeue(out var m1) ?? false)
                        {
                            _smtpLog.Send(m1);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                    }
                    finally
                    {
                        Thread.Sleep(5000);
                    }
                }
            });
        }

        public static void Dispose()
        {
            // The loop sees this at its next check, after the current 5-second sleep; messages
            // still queued are not sent.
            _continue = false;
        }
    }
}
