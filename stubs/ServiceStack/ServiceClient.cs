// Replacement for the ServiceStack client (not served by NuGet), written from the project's callers:
// the service-client interfaces, the JSON client over HTTP and the error it throws.
//
// Wire format (the NERP server stand-in follows it; JSON is what ServiceStack.Text 10.5.0 writes with its
// default JsConfig: property names as declared, e.g. "ItemModels", dates as "\/Date(ms+zone)\/", nulls
// left out; it reads names case-insensitively):
//   POST {baseUrl}json/reply/{RequestTypeName}            (Post)
//        Content-Type: application/json; charset=utf-8, body = JSON of the request DTO.
//   GET  {baseUrl}json/reply/{RequestTypeName}[?json=...]  (Get)
//        the JSON of the request DTO, URL-encoded, in the query parameter "json"; left out when that JSON
//        is "{}" (a DTO with no set property).
//   {RequestTypeName} is the DTO's short CLR type name (e.g. LoginRequest, GetPublicKey, Authenticate).
//   Answer 2xx: the JSON of the response DTO (Content-Type application/json). A string response
//   (IReturn<string>, e.g. GetPublicKey) is the raw text of the string (text/plain); a JSON-quoted string
//   is read too. An empty body gives default(T).
//   Answer non-2xx: the client throws WebServiceException with the status; if the body is JSON with a
//   "ResponseStatus" {"ErrorCode":..,"Message":..} it is carried as well.
//   Cookies the server sets (e.g. ss-id) are kept in the client's CookieContainer and sent back on every call.
using System.IO;
using System.Net;
using System.Text;
using ServiceStack.Text;

namespace ServiceStack
{
    public interface IServiceClient
    {
        TResponse Post<TResponse>(IReturn<TResponse> requestDto);
        TResponse Post<TResponse>(object requestDto);
        TResponse Get<TResponse>(IReturn<TResponse> requestDto);
        TResponse Get<TResponse>(object requestDto);
    }

    /// <summary>The encrypted-messaging client. Here it only wraps a JsonServiceClient (see GetEncryptedClient).</summary>
    public interface IEncryptedClient : IServiceClient
    {
        string ServerPublicKeyXml { get; }
        JsonServiceClient Client { get; }
    }

    public class JsonServiceClient : IServiceClient
    {
        public JsonServiceClient(string baseUrl)
        {
            if (string.IsNullOrEmpty(baseUrl)) throw new ArgumentNullException(nameof(baseUrl));
            BaseUri = baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/";
            CookieContainer = new CookieContainer();
        }

        public string BaseUri { get; }

        /// <summary>Timeout of each call; null keeps HttpWebRequest's default (100 s).</summary>
        public TimeSpan? Timeout { get; set; }

        public CookieContainer CookieContainer { get; set; }

        public TResponse Post<TResponse>(IReturn<TResponse> requestDto) => Send<TResponse>("POST", requestDto);

        public TResponse Post<TResponse>(object requestDto) => Send<TResponse>("POST", requestDto);

        public TResponse Get<TResponse>(IReturn<TResponse> requestDto) => Send<TResponse>("GET", requestDto);

        public TResponse Get<TResponse>(object requestDto) => Send<TResponse>("GET", requestDto);

        public virtual TResponse Send<TResponse>(string httpMethod, object requestDto)
        {
            if (requestDto == null) throw new ArgumentNullException(nameof(requestDto));
            string url = BaseUri + "json/reply/" + requestDto.GetType().Name;
            string json = JsonSerializer.SerializeToString(requestDto, requestDto.GetType());
            string body;
            if (httpMethod == "GET")
            {
                if (!string.IsNullOrEmpty(json) && json != "{}")
                {
                    url += "?json=" + Uri.EscapeDataString(json);
                }
                body = SendRaw("GET", url, null);
            }
            else
            {
                body = SendRaw(httpMethod, url, json);
            }
            return ReadResponse<TResponse>(body);
        }

        private static TResponse ReadResponse<TResponse>(string body)
        {
            if (string.IsNullOrEmpty(body)) return default;
            if (typeof(TResponse) == typeof(string))
            {
                string text = body.Length >= 2 && body[0] == '"' && body[body.Length - 1] == '"'
                    ? JsonSerializer.DeserializeFromString<string>(body)
                    : body;
                return (TResponse)(object)text;
            }
            return JsonSerializer.DeserializeFromString<TResponse>(body);
        }

        /// <summary>Sends one HTTP request (body as UTF-8 JSON when not null) and returns the answer's text.</summary>
        internal string SendRaw(string httpMethod, string url, string jsonBody, int? timeoutMs = null)
        {
            var request = CreateRequest(httpMethod, url);
            if (timeoutMs is int ms)
            {
                request.Timeout = ms;
                request.ReadWriteTimeout = ms;
            }
            if (jsonBody != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(jsonBody);
                request.ContentType = "application/json; charset=utf-8";
                request.ContentLength = bytes.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            else if (httpMethod != "GET")
            {
                request.ContentLength = 0;
            }

            using (var response = GetResponse(request))
            {
                return ReadBody(response);
            }
        }

        /// <summary>GetResponse, turning a non-2xx answer into a WebServiceException.</summary>
        internal static HttpWebResponse GetResponse(HttpWebRequest request)
        {
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse errorResponse)
            {
                using (errorResponse)
                {
                    throw WebServiceException.From(errorResponse, ReadBody(errorResponse), ex);
                }
            }
        }

        internal HttpWebRequest CreateRequest(string httpMethod, string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = httpMethod;
            request.Accept = "application/json";
            request.CookieContainer = CookieContainer;
            request.AllowAutoRedirect = false;
            if (Timeout is TimeSpan timeout)
            {
                int ms = (int)Math.Min(int.MaxValue, Math.Max(1, timeout.TotalMilliseconds));
                request.Timeout = ms;
                request.ReadWriteTimeout = ms;
            }
            return request;
        }

        /// <summary>Sends the session id back as the ss-id cookie when the server did not set one itself.</summary>
        internal void SetSessionId(string sessionId)
        {
            if (string.IsNullOrEmpty(sessionId)) return;
            var uri = new Uri(BaseUri);
            if (CookieContainer.GetCookies(uri)["ss-id"] == null)
            {
                CookieContainer.Add(uri, new Cookie("ss-id", sessionId, "/"));
            }
        }

        private static string ReadBody(HttpWebResponse response)
        {
            using (var stream = response.GetResponseStream())
            {
                if (stream == null) return null;
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }

    /// <summary>Thrown by the clients when the server answers a non-2xx status.</summary>
    public class WebServiceException : Exception
    {
        public WebServiceException(string message, Exception innerException = null) : base(message, innerException)
        {
        }

        public int StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public string ResponseBody { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public string ErrorCode => ResponseStatus?.ErrorCode ?? StatusDescription;
        public string ErrorMessage => ResponseStatus?.Message;

        internal static WebServiceException From(HttpWebResponse response, string body, Exception inner)
        {
            ResponseStatus status = null;
            if (!string.IsNullOrEmpty(body) && body.TrimStart().StartsWith("{"))
            {
                try
                {
                    status = JsonSerializer.DeserializeFromString<ErrorBody>(body)?.ResponseStatus;
                }
                catch
                {
                    // not a ServiceStack error body: keep the text only
                }
            }
            string message = status?.Message;
            if (string.IsNullOrEmpty(message))
            {
                message = (int)response.StatusCode + " " + response.StatusDescription;
            }
            return new WebServiceException(message, inner)
            {
                StatusCode = (int)response.StatusCode,
                StatusDescription = response.StatusDescription,
                ResponseBody = body,
                ResponseStatus = status,
            };
        }

        private class ErrorBody
        {
            public ResponseStatus ResponseStatus { get; set; }
        }
    }
}
