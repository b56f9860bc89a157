/*
 * Downloads a URL over HTTP with cookies, gzip decompression and a fixed browser-like header set,
 * buffers the whole body in memory, and decodes it to text using a character set from the response
 * header or sniffed from a meta or XML declaration. A Web instance holds the target Url and a
 * timeout. conWeb runs getSources or getSource and stores the result as the source content;
 * getSource may rewrite Url to the final address after redirects. For files the buffered bytes are
 * not decoded but stay open in the Stream property until Dispose. Failures come back as the string
 * "-1" rather than as exceptions, and getSourceByForm is the static counterpart for GET or POST
 * form submission that copies response cookies into the caller's container.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Net;

namespace Fenreza.Reptile
{
    /// <summary>
    /// Each download on an instance overwrites the url and stream fields, so calls on one instance
    /// share that state.
    /// </summary>
    public class Web : IDisposable
    {
        /// <summary>
        /// url地址
        /// </summary>
        private string url;

        /// <summary>
        /// 源码
        /// </summary>
        private string sourceContent;

        /// <summary>
        /// 超时时间
        /// </summary>
        public int timeOut;


        /// <summary>
        /// url地址
        /// </summary>
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        /// <summary>
        /// 设置网页源码
        /// </summary>
        /// <param name="content"></param>
        public void setSourceContent(string content)
        {
            this.sourceContent = content;
        }

        /// <summary>
        /// 获取网页源码
        /// </summary>
        /// <returns></returns>
        public string getSourceContent()
        {
            return sourceContent;
        }

        /// <summary>
        /// 获取字符编码
        /// </summary>
        /// <returns></returns>
        private string getEncoding()
        {
            return "";
        }


        /// <summary>
        /// Holds the text these two bytes decode to under UTF-8; the charset sniffing in getSource
        /// and getSourceByForm replaces each occurrence with &amp;nbsp; before running its regex.
        /// </summary>
        private static string UTFSpace = System.Text.Encoding.GetEncoding("UTF-8").GetString(new byte[] { 0xC2, 0xA0 });

        public Web()
        {

        }

        /// <summary>
        /// The value is in seconds: getSource multiplies it by 1000, and 0 (the field's default)
        /// means 4000 ms. getSourceByForm is static and ignores it.
        /// </summary>
        public void setTimeOut(int timeOut)
        {
            this.timeOut = timeOut;
        }

        /// <summary>
        /// Buffered copy of the last response body, set by getSource. For text downloads the
        /// finally block in getSource closes it; for files it stays open so callers can read the
        /// bytes through Stream, and Dispose closes it.
        /// </summary>
        private Stream stream = null;

        /// <summary>
        /// Null until getSource has run; after a text download it refers to an already closed
        /// buffer.
        /// </summary>
        public Stream Stream
        {
            get
            {
                return stream;
            }
        }



        /// <summary>
        /// 解析网页
        /// </summary>
        /// <param name="isFile">数据是否为图片或文件？ 如果是为true</param>
        public void conWeb(bool isFile)
        {

            // Url must be set first, because both branches read the url field. A null or malformed
            // url ends in the catch-all of getSource and becomes "-1".
            if (isFile)
            {
                // In file mode getSource fills the stream field and returns string.Empty, so the
                // source content becomes empty and the bytes are read through Stream. This path
                // makes one attempt with a fresh cookie container.
                setSourceContent(getSource(url, isFile));
            }
            else
            {
                // Every "]]>" is shortened to "]", e.g. "<![CDATA[x]]>" becomes "<![CDATA[x]";
                // "-1" failures pass through unchanged.
                setSourceContent(getSources(url).Replace("]]>", "]"));
            }

        }

        /// <summary>
        /// Same as conWeb(bool), except the text branch sends the given cookies; the file branch
        /// still uses a new container.
        /// </summary>
        public void conWeb(bool isFile, CookieContainer cookies)
        {
            if (isFile)
            {
                setSourceContent(getSource(url, isFile));
            }
            else
            {
                setSourceContent(getSources(url, cookies).Replace("]]>", "]"));
            }
        }

        /// <summary>
        /// 该函数内加载几次地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string getSources(string url)
        {
            // Makes one attempt and then up to three more, but only while the result is null or
            // empty. A "-1" failure is non-empty, so it ends the loop and is returned as is. Empty
            // results come from a RequestTimeout status.
            string html = getSource(url);
            if (html == null || html == "" || html.Equals(""))
            {
                for (int i = 0; i < 3; i++)
                {
                    if (html == null || html == "" || html.Equals(""))
                    {
                        // Exceptions from the retries are swallowed so the loop continues,
                        // although getSource already catches its own errors.
                        try
                        {
                            html = getSource(url);
                        }
                        catch
                        {
                        }
                    }
                    else { break; }
                }
            }
            // Callers never receive null; the worst case is "" after four empty attempts.
            if (html == null) html = "";
            return html;
        }

        public string getSources(string url, CookieContainer cookies)
        {
            string html = getSource(url, cookies);
            if (html == null || html == "" || html.Equals(""))
            {
                for (int i = 0; i < 3; i++)
                {
                    if (html == null || html == "" || html.Equals(""))
                    {
                        try
                        {
                            html = getSource(url, cookies);
                        }
                        catch
                        {
                        }
                    }
                    else { break; }
                }
            }
            if (html == null) html = "";
            return html;
        }

        /// <summary>
        /// 获取网页源码
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string getSource(string url)
        {
            // The overloads default isFile to false and supply a new, empty cookie container, so
            // cookies set by the server are not kept anywhere the caller can see.
            return getSource(url, false, new CookieContainer());
        }

        public string getSource(string url, CookieContainer cookies)
        {
            return getSource(url, false, cookies);

        }

        /// <summary>
        /// 获取网页源码
        /// </summary>
        /// <param name="isFile">数据是否为图片或文件?</param>
        /// <returns></returns>
        public string getSource(string url, bool isFile)
        {
            return getSource(url, isFile, new CookieContainer());
        }

        /// <summary>
        /// 获取网页源码
        /// </summary>
        /// <param name="url"> 网址 </param>
        /// <param name="isFile"> 数据是否为图片 </param>
        /// <param name="cookies"> cookie容器 </param>
        /// <returns></returns>
        public string getSource(string url, bool isFile, CookieContainer cookies)
        {
            // A null container is replaced by a private one; the request still works, but cookies
            // it receives are lost to the caller.
            CookieContainer cookieContainer = cookies;
            if (cookies == null)
            {
                cookieContainer = new CookieContainer();
            }
            // Default charset, overwritten from the response header before any decoding.
            string WebCharacterSet = "gb2312";/*get the page Encoding type */
            HttpWebRequest webRequest = null;
            Stream responseStream = null;
            StreamReader sr = null;
            HttpWebResponse webResponse = null;
            try
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                // Throws for malformed or relative addresses; the outer catch turns that into
                // "-1".
                Uri uri = new Uri(url);
                try
                {
                    webRequest = (HttpWebRequest)WebRequest.Create(url);
                    webRequest.CookieContainer = cookieContainer;
                }
                catch (Exception ex)
                {
                    return "-1";
                }
                webRequest.AllowAutoRedirect = true;
                // Timeout in milliseconds: timeOut 0 gives 4000, timeOut 10 gives 10000.
                webRequest.Timeout = (this.timeOut == 0 ? 4000 : this.timeOut * 1000);
                webRequest.AllowAutoRedirect = true;
                webRequest.Method = "GET";
                webRequest.Accept = "image/gif, image/jpeg, image/pjpeg, image/pjpeg, application/x-silverlight, application/x-shockwave-flash, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                webRequest.Headers.Add("Accept-Encoding", "gzip,deflate");
                webRequest.Headers.Add("Accept-Language", "zh-cn");
                webRequest.KeepAlive = true;
                // A fixed Cookie header is sent in addition to whatever the CookieContainer
                // contributes.
                webRequest.Headers.Add("Cookie", "SS=<SESSION_COOKIE>; PREF=<PREF_COOKIE>; NID=<NID_COOKIE>");
                webRequest.Timeout = (this.timeOut == 0 ? 4000 : this.timeOut * 1000);
                webRequest.CookieContainer = cookieContainer;
                webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; Trident/4.0; CNCDialer; GTB6; Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1) ; baiduds; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.2)";
                try
                {
                    // GetResponse throws a WebException for transport failures and for non-success
                    // status codes.
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                }
                catch (WebException ex)
                {
                    // webResponse is still null whenever the catch is entered, so every
                    // WebException here ends the call with "-1".
                    if (webResponse == null) return "-1";
                    switch (ex.Status)
                    {
                        case WebExceptionStatus.ProtocolError:
                            return "-1";
                        case WebExceptionStatus.ConnectFailure:
                            return "-1";
                        case WebExceptionStatus.Timeout:
                            return "-1";
                        default:
                            break;
                    }
                }

                // After automatic redirects the url field takes the final address, so Url
                // afterwards reports where the content came from.
                if (webResponse.ResponseUri.AbsoluteUri != url)
                {
                    this.url = webResponse.ResponseUri.AbsoluteUri;
                }
                if (webResponse == null || webResponse.StatusCode == HttpStatusCode.RequestTimeout) return "";

                // Only 200 and 302 are accepted; any other status returns "-1".
                if (webResponse.StatusCode != HttpStatusCode.OK && webResponse.StatusCode != HttpStatusCode.Found) return "-1";
                // Text mode accepts only content types containing text/html, text/plain or
                // application/x-javascript, so for example image/png gives "-1". File mode skips
                // this check.
                if (!isFile && webResponse.ContentType.IndexOf("text/html", StringComparison.CurrentCultureIgnoreCase) < 0 && (webResponse.ContentType.IndexOf("text/plain", StringComparison.CurrentCultureIgnoreCase) < 0) && webResponse.ContentType.IndexOf("application/x-javascript", StringComparison.CurrentCultureIgnoreCase) < 0) return "-1";

                string contentEncoding = "";
                contentEncoding = webResponse.ContentEncoding;
                WebCharacterSet = webResponse.CharacterSet;

                // Only a gzip content encoding is unwrapped; any other body is read as delivered.
                if (contentEncoding != null && contentEncoding != "" && contentEncoding.Equals("gzip", StringComparison.CurrentCultureIgnoreCase))
                {
                    responseStream = new System.IO.Compression.GZipStream(webResponse.GetResponseStream(), System.IO.Compression.CompressionMode.Decompress);
                }
                else
                {
                    responseStream = webResponse.GetResponseStream();
                }

                // The body is buffered because it is read twice, once as raw bytes for charset
                // sniffing and once by the StreamReader. convert2MemoryStream leaves the position
                // at the end, which is why the next line rewinds.
                stream = convert2MemoryStream(responseStream);

                stream.Seek(0, SeekOrigin.Begin);
                if (isFile)
                {
                    return string.Empty;
                }
                // GetByteContent reads from the current position to the end, so the buffer must be
                // rewound again before the StreamReader uses it.
                byte[] source = GetByteContent(stream);
                stream.Seek(0, SeekOrigin.Begin);

                WebCharacterSet = webResponse.CharacterSet; /* get the response character type  */
                // A header charset is trusted only if it contains "utf" or "gb" in any case.
                // Anything else, e.g. "ISO-8859-1" or an empty value, goes to sniffing the page
                // itself.
                if (WebCharacterSet == "" || (WebCharacterSet.IndexOf("utf", StringComparison.CurrentCultureIgnoreCase) < 0 && WebCharacterSet.IndexOf("gb", StringComparison.CurrentCultureIgnoreCase) < 0))
                {
                    // The bytes are decoded as UTF-8 only so the ASCII markup can be searched; the
                    // real decoding happens later with the chosen charset.
                    string s = System.Text.Encoding.GetEncoding("UTF-8").GetString(source);
                    s = s.Replace(UTFSpace, "&nbsp;");
                    // The first alternative matches a meta tag with charset=, the second an XML
                    // declaration with encoding=. The charset group stops at a quote, apostrophe
                    // or >, so content="text/html; charset=gbk" captures gbk, while charset="gbk"
                    // captures nothing because a quote follows the equals sign immediately.
                    string strRegex = @"(<meta[^>]*charset=(?<charset>[^>'""]*)[\s\S]*?>)|(xml[^>]+encoding=(""|')*(?<charset>[^>'""]*)[\s\S]*?>)";
                    var r = new System.Text.RegularExpressions.Regex(strRegex,
                      RegexOptions.IgnoreCase);
                    System.Text.RegularExpressions.Match m = r.Match(s);
                    // A failed match has no captures and yields ""; a match whose group is empty
                    // also yields "".
                    WebCharacterSet = m.Captures.Count != 0 ? m.Result("${charset}") : "";
                    if (WebCharacterSet == "" || WebCharacterSet.Equals(""))
                    {
                        // Fallback for an empty group: for s = <meta charset="gbk"> (length 20)
                        // "charset" starts at 6 and the first > is at 19, so Substring(13,
                        // 19-6-7-1 = 5) gives ="gbk. Stripping quotes, slashes, > and = leaves
                        // gbk. The -1 drops the character just before the first >.
                        s = m.Value;
                        string temp = "charset";
                        int i = 0;
                        i = s.LastIndexOf(temp, StringComparison.CurrentCultureIgnoreCase);
                        if (i >= 0)
                        {
                            WebCharacterSet = s.Substring(i + temp.Length, s.IndexOf(">", StringComparison.CurrentCultureIgnoreCase) - i - temp.Length - 1).Replace("\"", "").Replace("/", "").Replace(">", "").Replace("=", "").Trim();
                        }
                        // No declaration was found, so the page is assumed to be UTF-8.
                        if (WebCharacterSet == string.Empty)
                        {
                            WebCharacterSet = "UTF-8";
                        }
                    }
                }

                // Normalizes to one of two names. "gb" is matched case-sensitively, but "GB2312"
                // still matches through "2312", and "GBK" matches through the case-insensitive
                // "gbk". A name holding "utf", such as "UTF-8", becomes "utf-8"; other names, such
                // as "GB18030" or "ISO-8859-1", are passed on as they stand.
                if (WebCharacterSet.IndexOf("gb") >= 0 || WebCharacterSet.IndexOf("2312") >= 0 || WebCharacterSet.IndexOf("gbk", StringComparison.CurrentCultureIgnoreCase) >= 0) WebCharacterSet = "gb2312"; else if (WebCharacterSet.IndexOf("utf", StringComparison.CurrentCultureIgnoreCase) >= 0) WebCharacterSet = "utf-8";
                if (WebCharacterSet == "" || WebCharacterSet == "") WebCharacterSet = "gb2312";

                try
                {
                    // GetEncoding throws for a name it does not know, and that ends the call with
                    // "-1".
                    sr = new StreamReader(stream, System.Text.Encoding.GetEncoding(WebCharacterSet));

                    return sr.ReadToEnd();
                }
                catch (Exception ex)
                {
                    return "-1";
                }
            }
            catch (Exception ex)
            {
                return "-1";
            }
            finally
            {
                // For text downloads this closes the response, the buffer and the reader. For
                // files the stream field is left open so its bytes stay readable through Stream.
                if (responseStream != null) responseStream.Close();
                if (webResponse != null) webResponse.Close();
                if (!isFile)
                    if (stream != null) stream.Close();
                if (sr != null) sr.Close();
            }
        }


        /// <summary>
        /// 响应网页
        /// </summary>
        /// <param name="url">网址</param>
        /// <param name="param">参数</param>
        /// <param name="actionType">请求方式</param>
        /// <param name="cookieBox">返回的cookie容器</param>
        /// <returns></returns>
        public static string getSourceByForm(string url, string param, string actionType, ref CookieContainer cookieBox)
        {
            // The request is always sent with this initial gb2312 value: POST parameters are
            // encoded with it before any response charset is known.
            string WebCharacterSet = "gb2312";/*get the page Encoding type */

            HttpWebRequest webRequest = null;
            Stream responseStream = null;
            StreamReader sr = null;
            HttpWebResponse webResponse = null;

            if (actionType.ToLower() == "get")
            {
                url = url + "?" + param;
            }

            try
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                Uri uri = new Uri(url);
                try
                {
                    if (webRequest == null)
                    {
                        webRequest = (HttpWebRequest)WebRequest.Create(url);
                        webRequest.CookieContainer = cookieBox;
                    }
                    else
                    {

                    }
                }
                catch (Exception ex)
                {
                    return "-1";
                }
                webRequest.AllowAutoRedirect = true;
                // Fixed 20-second timeout, independent of any instance's timeOut.
                webRequest.Timeout = 20000;
                webRequest.AllowAutoRedirect = true;
                // An actionType other than get or post leaves the request's default method, GET,
                // and then param is neither appended nor sent.
                if (actionType.ToLower() == "post")
                {
                    webRequest.Method = "POST";
                }
                else if (actionType.ToLower() == "get")
                {
                    webRequest.Method = "GET";
                }
                webRequest.Accept = "image/gif, image/jpeg, image/pjpeg, image/pjpeg, application/x-silverlight, application/x-shockwave-flash, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                webRequest.Headers.Add("Accept-Encoding", "gzip,deflate");
                webRequest.Headers.Add("Accept-Language", "zh-cn");
                webRequest.KeepAlive = true;
                webRequest.Headers.Add("Cookie", "SS=<SESSION_COOKIE>; PREF=<PREF_COOKIE>; NID=<NID_COOKIE>");
                webRequest.Timeout = 20000;
                webRequest.CookieContainer = cookieBox;
                webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0)";

                if (actionType.ToLower() == "post")
                {
                    // The body length is taken from the gb2312 bytes, matching the charset
                    // declared in the ContentType header on the next line.
                    byte[] bParam = Encoding.GetEncoding(WebCharacterSet).GetBytes(param);
                    webRequest.ContentLength = bParam.Length;

                    webRequest.ContentType = "application/x-www-form-urlencoded;charset=gb2312";
                    // Writing the body here sends the request before GetResponse is called.
                    using (Stream requestStream = webRequest.GetRequestStream())  // 创建Stream对象
                    {
                        //写入参数请求.
                        requestStream.Write(bParam, 0, bParam.Length);  //写入参数  
                    }
                }

                try
                {
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                    // cookieBox must be non-null. Otherwise Add throws a NullReferenceException,
                    // which is not a WebException, and the outer catch returns "-1" after the
                    // request has already been sent.
                    cookieBox.Add(webResponse.Cookies);
                }
                catch (WebException ex)
                {
                    if (webResponse == null) return "-1";
                    switch (ex.Status)
                    {
                        case WebExceptionStatus.ProtocolError:
                            return "-1";
                        case WebExceptionStatus.ConnectFailure:
                            return "-1";
                        case WebExceptionStatus.Timeout:
                            return "-1";
                        default:
                            break;
                    }
                }

                if (webResponse.ResponseUri.AbsoluteUri != url)
                {
                    url = webResponse.ResponseUri.AbsoluteUri;
                }
                if (webResponse == null || webResponse.StatusCode == HttpStatusCode.RequestTimeout) return "";

                if (webResponse.StatusCode != HttpStatusCode.OK && webResponse.StatusCode != HttpStatusCode.Found) return "-1";
                // Unlike getSource, application/x-javascript is not accepted here.
                if (webResponse.ContentType.IndexOf("text/html", StringComparison.CurrentCultureIgnoreCase) < 0 && (webResponse.ContentType.IndexOf("text/plain", StringComparison.CurrentCultureIgnoreCase) < 0)) return "-1";

                string contentEncoding = "";
                contentEncoding = webResponse.ContentEncoding;
                WebCharacterSet = webResponse.CharacterSet;

                if (contentEncoding != null && contentEncoding != "" && contentEncoding.Equals("gzip", StringComparison.CurrentCultureIgnoreCase))
                {
                    responseStream = new System.IO.Compression.GZipStream(webResponse.GetResponseStream(), System.IO.Compression.CompressionMode.Decompress);
                }
                else
                {
                    responseStream = webResponse.GetResponseStream();
                }

                // From here on responseStream is the in-memory buffer, and the finally block
                // closes it.
                responseStream = convert2MemoryStream(responseStream);

                responseStream.Seek(0, SeekOrigin.Begin);
                byte[] source = GetByteContent(responseStream);
                responseStream.Seek(0, SeekOrigin.Begin);


                WebCharacterSet = webResponse.CharacterSet; /* get the response character type  */
                if (WebCharacterSet == "" || (WebCharacterSet.IndexOf("utf", StringComparison.CurrentCultureIgnoreCase) < 0 && WebCharacterSet.IndexOf("gb", StringComparison.CurrentCultureIgnoreCase) < 0))
                {
                    string s = System.Text.Encoding.GetEncoding("UTF-8").GetString(source);
                    s = s.Replace(UTFSpace, "&nbsp;");
                    string strRegex = @"(<meta[^>]*charset=(?<charset>[^>'""]*)[\s\S]*?>)|(xml[^>]+encoding=(""|')*(?<charset>[^>'""]*)[\s\S]*?>)";
                    var r = new System.Text.RegularExpressions.Regex(strRegex,
                      RegexOptions.IgnoreCase);
                    System.Text.RegularExpressions.Match m = r.Match(s);
                    WebCharacterSet = m.Captures.Count != 0 ? m.Result("${charset}") : "";
                    // Unlike getSource there is no UTF-8 default here: an empty result falls
                    // through to gb2312 on the line after normalization.
                    if (WebCharacterSet == "" || WebCharacterSet.Equals(""))
                    {
                        s = m.Value;
                        string temp = "charset";
                        int i = 0;
                        i = s.LastIndexOf(temp, StringComparison.CurrentCultureIgnoreCase);
                        if (i >= 0)
                        {
                            WebCharacterSet = s.Substring(i + temp.Length, s.IndexOf(">", StringComparison.CurrentCultureIgnoreCase) - i - temp.Length - 1).Replace("\"", "").Replace("/", "").Replace(">", "").Replace("=", "").Trim();
                        }
                    }
                }

                if (WebCharacterSet.IndexOf("gb") >= 0 || WebCharacterSet.IndexOf("2312") >= 0 || WebCharacterSet.IndexOf("gbk", StringComparison.CurrentCultureIgnoreCase) >= 0) WebCharacterSet = "gb2312"; else if (WebCharacterSet.IndexOf("utf", StringComparison.CurrentCultureIgnoreCase) >= 0) WebCharacterSet = "utf-8";
                // An empty charset from failed sniffing ends up as gb2312.
                if (WebCharacterSet == "" || WebCharacterSet == "") WebCharacterSet = "gb2312";

                try
                {
                    sr = new StreamReader(responseStream, System.Text.Encoding.GetEncoding(WebCharacterSet));
                    return sr.ReadToEnd();
                }
                catch (Exception ex)
                {
                    return "-1";
                }
            }
            catch (Exception ex)
            {
                return "-1";
            }
            finally
            {
                // The reader and the buffer are both closed, so nothing from this call outlives
                // it.
                if (responseStream != null) responseStream.Close();
                if (sr != null) sr.Close();
                if (webResponse != null) webResponse.Close();
            }
        }

        /// <summary>
        /// 获取二进制图片
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] GetByteContent(Stream stream)
        {

            int count = 1;
            int total = 0;
            byte[] b = new byte[1024];
            byte[] end = new byte[1024];
            MemoryStream ms = new MemoryStream();

            try
            {
                while (count > 0) //如果读到0即可退出循环
                {
                    total = 0;
                    count = stream.Read(b, 0, 1024);
                    if (count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            end[total++] = b[i];
                        }
                    }
                    // When Read returns 0, total is 0 and this write adds nothing.
                    ms.Write(end, 0, total);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // MemoryStream.ToArray still returns the contents after Close, so closing here
                // does not empty the returned array.
                if (ms != null) ms.Close();
                if (b != null) b = null;
                if (end != null) end = null;
            }

            return ms.ToArray();

        }

        /// <summary>
        /// 转化为流缓存
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private static MemoryStream convert2MemoryStream(Stream stream)
        {
            // Copies until Read returns 0 and returns the buffer positioned at its end. Callers
            // must Seek to 0 before reading it, and the source stream is left for the caller to
            // close.
            MemoryStream ms = new MemoryStream();
            try
            {
                byte[] b = new byte[1024];
                int count = 1;

                while (count > 0) //如果读到0即可退出循环
                {
                    count = stream.Read(b, 0, 1024);
                    ms.Write(b, 0, count); //写入目标流
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

            }
            return ms;
        }



        /// <summary>
        /// Closes only the buffer kept from a file download (or an already closed one from a text
        /// download); requests and responses are closed by the methods themselves.
        /// </summary>
        public void Dispose()
        {
            if (stream != null)
            {
                stream.Close();
            }
        }
    }
}
