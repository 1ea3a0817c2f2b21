/*
 * Sends one HTTP or HTTPS request with an optional Authorization header, content type and UTF-8
 * body, and returns the response body, decoded as UTF-8, through the out parameter. The return
 * value signals success; on any exception the out string holds the exception message instead.
 * Before sending, it registers a certificate validation callback that accepts certificates with no
 * policy errors, or a localhost certificate with a fixed thumbprint whose only error is in its
 * chain.
 */
using Common.Helper.Extention;
using Common.Helper.Json;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace Common.Helper
{
    public static class HttpsHelper
    {
        public static Boolean HttpsRequest(string urlString, string method, int timeout, string auth, string contentType, string content, out string response)
        {
            //Creating the HttpWebRequest
            response = "";
            // ServicePointManager is process-wide, so this callback takes part in certificate
            // checks for every later request in the process, not just this one.
            ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(SelfSignedForLocalhost);

            try
            {
                HttpWebRequest request = System.Net.WebRequest.Create(urlString) as HttpWebRequest;

                request.Method = method;
                request.Timeout = timeout;

                // The value is sent verbatim, so the caller supplies the scheme, as in "Bearer "
                // followed by the token.
                if (!auth.IsNullOrEmpties())
                    request.Headers.Add(HttpRequestHeader.Authorization, auth);

                if (!contentType.IsNullOrEmpties())
                    request.ContentType = contentType;

                if (!content.IsNullOrEmpties())
                {
                    var bytes = System.Text.Encoding.UTF8.GetBytes(content);

                    // ContentLength counts UTF-8 bytes, not characters: "é" is one character but
                    // two bytes.
                    request.ContentLength = bytes.Length;

                    var reqStream = request.GetRequestStream();
                    reqStream.Write(bytes, 0, bytes.Length);
                    reqStream.Close();
                }

                // GetResponse throws a WebException for error status codes such as 404 or 500, so
                // those also end in the catch and return false.
                HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                System.IO.Stream stream = resp.GetResponseStream();

                byte[] buffer = new byte[255];
                var memoryStream = new System.IO.MemoryStream();

                while (true)
                {
                    int bytes = stream.Read(buffer, 0, buffer.Length);

                    if (bytes <= 0)
                        break;

                    memoryStream.Write(buffer, 0, bytes);
                }

                response = System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());

                memoryStream.Close();
                stream.Close();
                resp.Close();

                return true;
            }
            catch (Exception ex)
            {
                response = ex.Message;
                System.Console.WriteLine(ex.Message);

                return false;
            }
        }

        private static Boolean SelfSignedForLocalhost(Object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None)
                return true; // Is not a self signed certificate

            if (sender is HttpWebRequest && (sender as HttpWebRequest).RequestUri.Host == "localhost")
            {
                // Is a self signed certificate with localhost
                X509Certificate2 cert = certificate as X509Certificate2;
                if (cert != null && cert.Thumbprint == "AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA")
                    // Thumbprint of my certificate
                    return sslPolicyErrors == System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors;
                    // Certificate for localhost is only self signed in chain level (not in Root level)
            }

            return false;
        }
    }
}
