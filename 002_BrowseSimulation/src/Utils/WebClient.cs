/*
 * Wraps HttpWebRequest so every request from one instance shares the same proxy, timeout,
 * keep-alive setting, referer, page encoding and cookie container, all applied in GetRequest. The
 * GET, POST and download methods build their requests through GetRequest, read the body or save it
 * to a file, and merge any response cookies back into the shared container so later calls send
 * them. Failures are stored in Error, and ThrowIfHasException decides whether they are rethrown.
 * On a WebException several methods use the error response as if it were the result. The POST
 * methods and GetBytes keep their last response in the public Response field, which Dispose
 * closes.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace BrowseSimulation.Utils
{
    /// <summary>
    /// 发出HTTP请求的类
    /// </summary>
    public class WebClient : IDisposable
    {
        /// <summary>
        /// When this is left null, GetRequest assigns null to each request's Proxy, and
        /// HttpWebRequest then connects without a proxy.
        /// </summary>
        private IWebProxy webProxy;

        public IWebProxy WebProxy
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return webProxy;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                webProxy = value;
            }
        }


        /// <summary>
        /// 初使化类
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WebClient(Encoding oEncoding, TimeSpan timeOut)
        {
            // Created once here, so all requests from this instance share one cookie jar unless
            // Cookies is replaced.
            cookies = new CookieContainer();
            Timeout = TimeSpan.FromSeconds(30);
            PageEncoding = oEncoding;
            // The Timeout setter turns a zero span into 30 seconds, so new
            // WebClient(TimeSpan.Zero) ends up with a 30000 ms request timeout.
            Timeout = timeOut;
        }

        /// <summary>
        /// 以UTF-8编码初使化类
        /// </summary>
        public WebClient(TimeSpan timeOut) : this(Encoding.UTF8, timeOut)
        {
        }

        /// <summary>
        /// 页面编码（对结果值进行编码）
        /// </summary>
        private Encoding pageEncoding;

        public Encoding PageEncoding
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return pageEncoding;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                pageEncoding = value;
            }
        }

        /// <summary>
        /// Cookie集合
        /// </summary>
        private CookieContainer cookies;

        public CookieContainer Cookies
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return cookies;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                cookies = value;
            }
        }

        /// <summary>
        /// 判断返回结果的类型
        /// </summary>
        private string contentType;

        public string ContentType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return contentType;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                contentType = value;
            }
        }

        /// <summary>
        /// 模拟来路地址
        /// </summary>
        private string referUrl;

        public string ReferUrl
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return referUrl;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                referUrl = value;
            }
        }



        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetRequstPath(string url)
        {
            // Path.GetFullPath treats the argument as a file-system path and resolves it against
            // the process's current directory, not as a URL.
            return Path.GetFullPath(url);
        }

        private string responseContentType;

        public string ResponseContentType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return responseContentType;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                responseContentType = value;
            }
        }

        /// <summary>
        /// GetRequest converts this to whole milliseconds for HttpWebRequest.Timeout; two minutes
        /// becomes 120000 ms, and spans above int.MaxValue milliseconds make Convert.ToInt32 throw
        /// OverflowException.
        /// </summary>
        private TimeSpan _timeOut;

        public TimeSpan Timeout
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _timeOut;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _timeOut = value;
                // Only an exact zero is replaced; negative spans pass through unchanged.
                if (_timeOut.TotalSeconds == 0)
                {
                    _timeOut = TimeSpan.FromSeconds(30);
                }
            }
        }

        /// <summary>
        /// Defaults to false, in which case the request methods keep failures in Error and return
        /// null, an empty string or a default status.
        /// </summary>
        private bool throwIfHasException;

        public bool ThrowIfHasException
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return throwIfHasException;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                throwIfHasException = value;
            }
        }

        /// <summary>
        /// Defaults to false, so GetRequest asks for the connection to be closed after each
        /// response unless a caller turns it on.
        /// </summary>
        private bool keepAlive;

        public bool KeepAlive
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return keepAlive;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                keepAlive = value;
            }
        }




        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Accepts a server certificate only when the platform reported no SSL policy errors.
            return errors == SslPolicyErrors.None;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Net.IPEndPoint BindIPEndPointCallback(System.Net.ServicePoint servicePoint, System.Net.IPEndPoint remoteEndPoint, int retryCount)
        {
            // Port 0 lets the operating system choose the local port. The address text comes from
            // the string lookup, and IPAddress.Parse throws FormatException if that text is not a
            // valid address.
            return new IPEndPoint(IPAddress.Parse(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1672)), 0);
        }
        /// <summary>
        /// 创建GET方式的HTTP请求
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HttpWebRequest GetRequest(string url)
        {
            // The prefix test is case-insensitive.
            // ServicePointManager.ServerCertificateValidationCallback is process-wide, so once set
            // it applies to every later request in the process, not only to this instance's
            // requests.
            if (url.StartsWith(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1698), StringComparison.OrdinalIgnoreCase))
            {
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
            }
            // WebRequest.Create throws for a malformed URL, and the cast fails for non-HTTP
            // schemes. GetRequest catches neither, so callers see these exceptions unless they
            // call it inside their own try.
            var httpRequest = (HttpWebRequest)WebRequest.Create(url);
            httpRequest.Proxy = this.WebProxy;
            // Lets connections that have already been authenticated be reused by later requests.
            httpRequest.UnsafeAuthenticatedConnectionSharing = true;
            httpRequest.AllowAutoRedirect = true;
            httpRequest.Referer = this.referUrl;
            httpRequest.Timeout = Convert.ToInt32(this.Timeout.TotalMilliseconds);
            httpRequest.KeepAlive = KeepAlive;
            httpRequest.UserAgent = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1712);
            httpRequest.ProtocolVersion = HttpVersion.Version11;
            // Assigning the shared container makes the framework send stored cookies and store
            // received ones. Callers also merge response.Cookies into it explicitly.
            httpRequest.CookieContainer = cookies;
            httpRequest.Accept = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1730);
            // GET method and default content type for every request; the POST methods overwrite
            // Method, and PostStream and PostBytes also overwrite ContentType.
            httpRequest.Method = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1740);
            httpRequest.ContentType = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1750);
            return httpRequest;
        }

        /// <summary>
        /// 获取最终跳转的网址
        /// </summary>
        /// <param name="rawUrl">原始网址</param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetRedirectedUrl(string rawUrl)
        {
            // Blank input returns an empty string without sending any request.
            if (String.IsNullOrWhiteSpace(rawUrl))
                return String.Empty;

            string redirUrl = String.Empty;
            // Built directly instead of through GetRequest, so the proxy is the only shared
            // setting it uses. It gets no timeout, referer or keep-alive from this instance, and
            // its new cookie container means the shared cookies are neither sent nor updated.
            var httpRequest = (HttpWebRequest)WebRequest.Create(rawUrl);
            httpRequest.Proxy = this.WebProxy;
            httpRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.3; WOW64; Trident/7.0; .NET4.0E; rv:11.0) like Gecko";
            httpRequest.Accept = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1730);
            httpRequest.AllowAutoRedirect = true;
            httpRequest.ProtocolVersion = HttpVersion.Version10;
            // Follows up to 50 redirects, so ResponseUri below is the address of the last hop.
            httpRequest.MaximumAutomaticRedirections = 50;
            httpRequest.CookieContainer = new CookieContainer();

            WebResponse response = null;
            try
            {
                response = httpRequest.GetResponse();
                redirUrl = response.ResponseUri.ToString();
            }
            catch (System.Net.WebException webEx)
            {
                // Any WebException leaves redirUrl empty, because it was set before the request
                // and is only assigned on success. Other exception types are not caught and leave
                // the method.
                if (webEx.Status == System.Net.WebExceptionStatus.ProtocolError)
                    redirUrl = String.Empty;

                this.Error = webEx;
                if (this.ThrowIfHasException)
                    throw;
            }
            finally
            {
                // Closing in finally releases the connection on both the success path and the
                // rethrow path.
                if (response != null)
                    response.Close();
            }
            return redirUrl;
        }



        /// <summary>
        /// 把页面内容下载到文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="savePath"></param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DownloadFile(string url, string savePath)
        {
            // Download(url) returns null when there is no response or the content-type filter
            // rejects it, and in that case no file is created. Exceptions from that call happen
            // outside this try and follow Download's own rules.
            Stream oInStream = this.Download(url);
            try
            {
                if (oInStream != null)
                    this.Download(oInStream, savePath);
            }
            catch (Exception ex)
            {
                this.Error = ex;
                if (this.ThrowIfHasException)
                    throw;
            }
            finally
            {
                if (oInStream != null)
                    oInStream.Dispose();
            }
        }

        /// <summary>
        /// 获取GET请求的流
        /// </summary>
        /// <param name="url">请求连接</param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Stream Download(string url)
        {
            HttpWebResponse response = null;
            Stream responseStream = null;
            try
            {
                // A WebException that carries a response, such as a 404 page, supplies that
                // response as the result and is never rethrown. Other exceptions are rethrown only
                // when ThrowIfHasException is set.
                response = (HttpWebResponse)GetRequest(url).GetResponse();
            }
            catch (Exception ex)
            {
                this.Error = ex;
                if (ex is WebException)
                {
                    WebException wex = ex as WebException;
                    if (wex.Response != null)
                        response = (HttpWebResponse)wex.Response;
                }
                else if (this.ThrowIfHasException)
                    throw;
            }
            // Acts as a filter: the response's ContentType must contain the configured text as a
            // case-sensitive substring. For example, "image" accepts "image/png" but rejects
            // "text/html", and a rejected response is closed and null is returned.
            if (!String.IsNullOrEmpty(contentType))
            {
                if (response != null && response.ContentType.IndexOf(contentType) < 0)
                {
                    response.Close();
                    return null;
                }
            }

            if (response != null)
            {
                // The caller owns the returned stream and must dispose it. The response object
                // itself is not closed here.
                responseStream = response.GetResponseStream();
                if (response.Cookies != null && response.Cookies.Count > 0)
                {
                    if (this.cookies == null)
                        this.cookies = new CookieContainer();

                    this.cookies.Add(response.Cookies);
                }
            }
            return responseStream;
        }

        /// <summary>
        /// 从 Internet 资源下载流到文件
        /// </summary>
        /// <param name="inStream">来源流</param>
        /// <param name="savePath">保存路径</param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Download(Stream inStream, string savePath)
        {
            Stream outStream = null;
            // Copies in 1 KB chunks until Read returns 0. File.Create replaces any existing file
            // at savePath.
            byte[] bytes = new byte[1024];
            try
            {
                outStream = File.Create(savePath);
                int length;
                do
                {
                    length = inStream.Read(bytes, 0, bytes.Length);
                    if (length > 0)
                        outStream.Write(bytes, 0, length);
                }
                while (length > 0);
            }
            catch (Exception ex)
            {
                this.Error = ex;
                if (this.ThrowIfHasException)
                    throw;
            }
            finally
            {
                // Disposes the caller's input stream as well, so that stream cannot be used after
                // this call.
                if (inStream != null)
                    inStream.Dispose();
                if (outStream != null)
                    outStream.Dispose();
            }
        }

        /// <summary>
        /// 模拟请求地址后返回状态
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HttpStatusCode GetResponseStatus(string url)
        {
            // GetResponse returns the error response for HTTP failures, so a 404 from the server
            // comes back as NotFound.
            var response = GetResponse(url);
            if (response != null)
                using (response)
                    return response.StatusCode;

            // Reached only when no response exists at all and nothing was rethrown, so BadRequest
            // here can mean either a real 400 or no connection.
            return HttpStatusCode.BadRequest;
        }

        /// <summary>
        /// 请求地址后返回对象
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HttpWebResponse GetResponse(string url)
        {
            HttpWebResponse response = null;
            try
            {
                // Only WebException is caught; other exceptions, including those from GetRequest,
                // always propagate.
                response = (HttpWebResponse)GetRequest(url).GetResponse();
            }
            catch (WebException ex)
            {
                this.Error = ex;
                // Returns the error response when there is one, and the caller must close whatever
                // is returned. When ThrowIfHasException is set, the rethrow discards that
                // response.
                if (ex.Response != null)
                    response = (HttpWebResponse)ex.Response;
                if (this.ThrowIfHasException)
                    throw;
            }
            return response;
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetResponseString(string url)
        {
            // Returns an empty string when no response exists. Otherwise it returns the body
            // decoded with PageEncoding, including the body of an HTTP error page.
            string html = "";
            HttpWebResponse response = GetResponse(url);
            Stream stream = null;
            if (response != null)
            {
                stream = response.GetResponseStream();
                html = (new StreamReader(stream, this.PageEncoding).ReadToEnd());
                if (response.Cookies != null && response.Cookies.Count > 0)
                {
                    if (cookies == null)
                        cookies = new CookieContainer();

                    this.cookies.Add(response.Cookies);
                }

                stream.Close();
                if (stream != null)
                    stream.Dispose();
                response.Close();
                if (response != null)
                    response.Dispose();                
            }
            return html;            
        }

        /// <summary>
        /// 请求地址
        /// </summary> 
        /// <param name="url">请求的地址</param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendRequestOnly(string url)
        {
            HttpWebResponse response = null;
            try
            {
                // The body is never read; closing the response only releases the connection.
                response = (HttpWebResponse)GetRequest(url).GetResponse();
            }
            catch (Exception ex)
            {
                this.Error = ex;
                if (this.ThrowIfHasException)
                    throw;
            }

            if (response != null)
                response.Close();
        }


        /// <summary>
        /// POST请求URL返回内容
        /// </summary> 
        /// <param name="url">POST的请求地址</param>
        /// <param name="postData">POST表单数据</param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string PostResponseString(string url, string postData)
        {
            string html = null;
            Stream stream = null;
            HttpWebRequest request = GetRequest(url);
            // A body is written only for non-empty postData. With null or empty data, the request
            // keeps GetRequest's GET method and sends nothing. The StreamWriter here uses UTF-8 by
            // default.
            if (!String.IsNullOrEmpty(postData))
            {
                request.Method = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1820);
                // The body is written before the try block, so failures while opening the request
                // stream propagate whatever ThrowIfHasException says.
                using (StreamWriter sw = new StreamWriter(request.GetRequestStream()))
                {
                    sw.Write(postData);
                }
            }
            // Cleared before the call so that a response from an earlier call is not taken as this
            // call's result.
            this.Response = null;
            try
            {
                this.Response = (HttpWebResponse)request.GetResponse();

            }
            catch (Exception ex)
            {
                this.Error = ex;
                if (ex is WebException)
                {
                    WebException wex = ex as WebException;
                    if (wex.Response != null)
                        this.Response = (HttpWebResponse)wex.Response;
                }
                if (this.ThrowIfHasException)
                    throw;
            }

            if (this.Response != null)
            {
                stream = this.Response.GetResponseStream();
                html = new StreamReader(stream, this.PageEncoding).ReadToEnd();
                if (this.Response.Cookies != null && this.Response.Cookies.Count > 0)
                {
                    if (cookies == null)
                        cookies = new CookieContainer();

                    this.cookies.Add(this.Response.Cookies);
                }
                stream.Close();
                if (stream != null)
                    stream.Dispose();
                this.Response.Close();
                if (this.Response != null)
                    this.Response.Dispose();
            }

            // Null when no response was obtained, which differs from GetResponseString's empty
            // string.
            return html;
        }

        /// <summary>
        /// POST请求URL返回内容
        /// </summary> 
        /// <param name="url">POST的请求地址</param>
        /// <param name="data">POST表单数据</param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string PostStream(string url, Stream data)
        {
            string html = null;
            HttpWebRequest request = GetRequest(url);
            if (data != null)
            {
                request.ContentType = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1832);
                // ContentLength is taken from data.Length, so the stream must support Length; for
                // example, non-seekable network streams throw NotSupportedException here.
                request.ContentLength = data.Length;
                request.Method = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1820);
                using (var rs = request.GetRequestStream())
                {
                    data.CopyTo(rs);
                    // The caller's stream is closed by this method after it is copied.
                    data.Close();
                    data.Dispose();
                }
            }
            this.Response = null;
            try
            {
                this.Response = (HttpWebResponse)request.GetResponse();

            }
            catch (Exception ex)
            {
                this.Error = ex;
                if (ex is WebException)
                {
                    WebException wex = ex as WebException;
                    if (wex.Response != null)
                        this.Response = (HttpWebResponse)wex.Response;
                }
                if (this.ThrowIfHasException)
                    throw;
            }

            if (this.Response != null)
            {
                using (Stream stream = this.Response.GetResponseStream())
                {
                    html = new StreamReader(stream, this.PageEncoding).ReadToEnd();
                    if (this.Response.Cookies != null && this.Response.Cookies.Count > 0)
                    {
                        if (cookies == null)
                            cookies = new CookieContainer();

                        this.cookies.Add(this.Response.Cookies);
                    }
                    this.Response.Close();
                    if (this.Response != null)
                        this.Response.Dispose();
                }
            }
            return html;
        }

        /// <summary>
        /// POST请求URL返回内容
        /// </summary> 
        /// <param name="url">POST的请求地址</param>
        /// <param name="data">POST表单数据</param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string PostBytes(string url, byte[] data)
        {
            string html = null;
            HttpWebRequest request = GetRequest(url);
            if (data != null)
            {
                request.ContentType = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1832);
                // ContentLength is the exact byte count; for example, a 512-byte array sends
                // Content-Length: 512.
                request.ContentLength = data.Length;
                request.Method = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1820);
                using (Stream rs = request.GetRequestStream())
                {
                    rs.Write(data, 0, data.Length);
                }
            }
            this.Response = null;
            try
            {
                this.Response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            {
                this.Error = ex;
                if (ex is WebException)
                {
                    WebException wex = ex as WebException;
                    if (wex.Response != null)
                        this.Response = (HttpWebResponse)wex.Response;
                }
                if (this.ThrowIfHasException)
                    throw;
            }

            if (this.Response != null)
            {
                // Unlike PostStream, this method leaves Response open in the field.
                // ApiService.CheckStatus reads its StatusCode after a failure, and Dispose closes
                // it later.
                using (Stream stream = this.Response.GetResponseStream())
                {
                    html = new StreamReader(stream, this.PageEncoding).ReadToEnd();
                    if (this.Response.Cookies != null && this.Response.Cookies.Count > 0)
                    {
                        if (cookies == null)
                            cookies = new CookieContainer();

                        this.cookies.Add(this.Response.Cookies);
                    }
                }
            }
            return html;
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] GetBytes(string url)
        {
            var request = GetRequest(url);
            try
            {
                // Unlike the other methods, an error response is not used here. Any failure
                // returns null unless ThrowIfHasException rethrows it.
                this.Response = request.GetResponse() as HttpWebResponse;
            }
            catch (Exception ex)
            {
                this.Error = ex;
                if (this.ThrowIfHasException)
                    throw;
                return null;
            }
            if (this.Response != null)
            {
                using (this.Response)
                {
                    // Kept so callers can tell what kind of data the returned bytes hold.
                    this.ResponseContentType = Response.ContentType;
                    using (var stream = Response.GetResponseStream())
                    {
                        using (var ms = new System.IO.MemoryStream())
                        {
                            // Reads the body in 32 KB chunks into memory and returns it as a
                            // single array.
                            var buf = new byte[32768];
                            int size = 0;
                            while ((size = stream.Read(buf, 0, buf.Length)) > 0)
                            {
                                ms.Write(buf, 0, size);
                            }
                            return ms.ToArray();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// post提交并下载到文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        /// <param name="savePath"></param>
        /// <param name="encoding"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PostAndDownload(string url, string postData, string savePath, Encoding encoding, string Referer)
        {
            HttpWebRequest request = GetRequest(url);
            // The body is encoded with the caller's encoding, and the Referer parameter overrides
            // ReferUrl for this request only.
            request.Method = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1820);
            request.Referer = Referer;
            using (StreamWriter sw = new StreamWriter(request.GetRequestStream(), encoding))
            {
                sw.Write(postData);
            }
            HttpWebResponse response = null;
            Stream oStream = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
                oStream = response.GetResponseStream();
            }
            catch (Exception ex)
            {
                // A WebException with a response is never rethrown, so the body of an error page
                // is saved to savePath like a normal download.
                this.Error = ex;
                if (ex is WebException)
                {
                    WebException wex = ex as WebException;
                    if (wex.Response != null)
                        response = (HttpWebResponse)wex.Response;
                }
                else if (this.ThrowIfHasException)
                    throw;
            }

            if (response != null)
            {
                oStream = response.GetResponseStream();
                // Download(Stream, string) disposes oStream, and it rethrows write failures only
                // when ThrowIfHasException is set.
                Download(oStream, savePath);
                if (response.Cookies != null && response.Cookies.Count > 0)
                {
                    if (cookies == null)
                        cookies = new CookieContainer();

                    this.cookies.Add(response.Cookies);
                }
                oStream.Dispose();
                if (oStream != null)
                    oStream.Dispose();
                response.Close();
                if (response != null)
                    response.Dispose();
            }
        }

        /// <summary>
        /// Holds the most recent failure. No method clears it on success, so it is only meaningful
        /// right after a call that failed.
        /// </summary>
        private Exception error;

        public Exception Error
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return error;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                error = value;
            }
        }

        /// <summary>
        /// Set by PostResponseString, PostStream, PostBytes and GetBytes; PostBytes leaves it open
        /// for the caller.
        /// </summary>
        public HttpWebResponse Response;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Releases only the last stored response. Responses returned by GetResponse or
            // Download remain the caller's to close.
            if (this.Response != null)
            {
                this.Response.Close();
                this.Response.Dispose();
            }
        }
    }
}
