/*
 * Talks to the usage web service over HTTP: each method builds a URL or form body from a user or
 * search record, sends it with a short timeout, and turns the reply into a result code or string.
 * The integer methods share one convention: -2 when StrUtils.InternetGetConnectedState reports no
 * connection, -3 when anything throws, -1 when the reply is empty, and otherwise the number the
 * server sent. GET replies are read as GBK text, while POST calls and XML parsing go through
 * HttpWeb and ReadWriteXml. The readers, requests and responses held in locals are released in
 * finally; InsertData closes its balance reply before it sends the insert request.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Web;

/// <summary>
/// 数据处理
/// </summary>
public class HttpWebData
{
    /// <summary>
    /// 记录搜索历史
    /// </summary>
    /// <param name="url"></param>
    /// <param name="userID"></param>
    /// <param name="s_custom"></param>
    public int InsertData(string url, int userID, ValueType s_custom)
    {
        string str;
        System.Net.HttpWebRequest webre;
        int intResult;
        StreamReader sr;
        HttpWebResponse response;
        int rebefore;

        str = null;
        webre = null;
        response = null;
        sr = null;
        // Stays -1 when the insert request returns an empty reply.
        intResult = -1;
        float f;
        f = 0f;

        try
        {
            if (!StrUtils.InternetGetConnectedState(0, 0))
            {
                intResult = -2;
                rebefore = intResult;
                return rebefore;
            }
            // Building a Uri first makes a malformed address throw, giving -3 before any request
            // is sent.
            Uri uri = new Uri(url);
            webre = (HttpWebRequest)WebRequest.Create(url);
            // Timeout is 2000 ms.
            webre.Timeout = 2000;
            webre.Method = "GET";
            response = (HttpWebResponse)webre.GetResponse();
            sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("GBK"));
            str = sr.ReadToEnd().Trim();

            if (str == null || str == "" || str == string.Empty)
            {
                // An empty first reply reads as 0.00, which falls below the threshold and yields
                // -4.
                str = "0.00";
            }
            f = Convert.ToSingle(str);
            // The first reply gates the insert: 120 or 100.0 goes on to record the search, while
            // 99.5 returns -4; text that Convert.ToSingle cannot parse throws and gives -3.
            if (f >= 100)
            {
                // The balance reply is closed here, since sr and response are reused for the insert
                // reply and an open one holds one of the host's connections.
                sr.Close();
                response.Close();
                int kindTime = ((sCustoms)s_custom).kt;
                // Each field is unboxed from s_custom. custom and otherCustom are passed through
                // StrUtils.gb2Ansi with GBK, and the other fields are appended as text.
                webre = (HttpWebRequest)WebRequest.Create(CommonData.sEngineHttp + "fenreza/data/insert.jsp?"
                + "userID=" + userID
                + "&" + "custom=" + StrUtils.gb2Ansi(((sCustoms)s_custom).custom, "GBK")
                + "&" + "otherCustom=" + StrUtils.gb2Ansi(((sCustoms)s_custom).otherCustom, "GBK")
                + "&" + "kindTime=" + kindTime.ToString()
                + "&" + "startTime=" + ((sCustoms)s_custom).startTime
                + "&" + "endTime=" + ((sCustoms)s_custom).endTime
                + "&" + "titleOrAll=" + ((sCustoms)s_custom).titleOrAll.ToString()
                + "&" + "site=" + ((sCustoms)s_custom).site);
                response = (HttpWebResponse)webre.GetResponse();
                sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("GBK"));
                str = sr.ReadToEnd().Trim();
                if (str != null && str != "" && str != string.Empty)
                {
                    // A reply that is not an integer throws here and gives -3.
                    intResult = int.Parse(str);
                }
            }
            else
            {
                intResult = -4;
            }
        }
        catch (Exception)
        {
            intResult = -3;
        }
        finally
        {
            // The null checks cover a failure before any of these objects was created.
            if (sr != null)
                sr.Close();
            if (webre != null)
                webre.Abort();
            if (response != null)
                response.Close();
        }
        return intResult;
    }

    /// <summary>
    /// 通过关键词更新热度指数
    /// </summary>
    /// <param name="user"></param>
    public int UpdateData(ValueType user)
    {
        System.Net.HttpWebRequest request;
        string reply;
        int intResult;
        StreamReader sr;
        HttpWebResponse response;

        string strUrl = null;
        reply = null;

        // The user's aid and loginidstring are placed in the query string as their text.
        strUrl = CommonData.sHttp + "/data/updateData.jsp?userID=" + ((sUser)user).aid + "&sessionid=" + ((sUser)user).loginidstring;
        reply = "";
        intResult = -1;

        request = null;
        response = null;
        sr = null;

        try
        {
            if (!StrUtils.InternetGetConnectedState(0, 0))
            {
                intResult = -2;
                return intResult;
            }
            Uri uri = new Uri(strUrl);
            request = (HttpWebRequest)WebRequest.Create(strUrl);
            request.Timeout = 2000;
            request.Method = "GET";
            response = (HttpWebResponse)request.GetResponse();
            sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("GBK"));
            reply = sr.ReadToEnd().Trim();

            // An empty reply leaves -1.
            if (reply != null && reply != "" && reply != string.Empty)
            {
                intResult = int.Parse(reply);
            }
        }
        catch (Exception)
        {
            intResult = -3;
        }
        finally
        {
            if (sr != null)
                sr.Close();
            if (request != null)
                request.Abort();
            if (response != null)
                response.Close();
        }
        return intResult;
    }

    /// <summary>
    /// 检查搜索是否可以
    /// </summary>
    public int CheckClickTimes(ValueType user)
    {
        string strResult;
        int intResult;
        string strChk;
        int rebefore;
        HttpWebResponse response;
        HttpWebRequest webreq;
        StreamReader sr;

        ReadWriteXml readWriteXml;

        string pUrl;
        string pStr;
        HttpWeb httpWeb = null;

        pUrl = null;
        pStr = null;
        strResult = null;
        strChk = null;
        readWriteXml = null;
        sr = null;
        webreq = null;
        response = null;
        httpWeb = new HttpWeb();
        pUrl = CommonData.sHttp + "productuse/NumProcessingAction.do";
        // The usage check is a form POST carrying actionType, aid and loginidstring.
        pStr = "actionType=savexxx&aid=" + ((sUser)user).aid + "&loginidstring=" + ((sUser)user).loginidstring;

        strResult = "";
        intResult = -1;
        try
        {
            if (!StrUtils.InternetGetConnectedState(0, 0))
            {
                intResult = -2;
                rebefore = intResult;
                return rebefore;
            }
            strResult = httpWeb.GetPostStr(pUrl, pStr);
            strChk = "</poodusearch>";
            if (strResult != null && (strResult.IndexOf(@"<?xml version=""1.0"" encoding=""UTF-8""?>")) > 0)
            {
                // When the XML declaration appears after other text, the reply is cut to run from
                // the declaration to the end of the closing poodusearch tag. If that closing tag
                // is absent, the length turns negative, Substring throws and the result is -3.
                strResult = strResult.Substring(strResult.IndexOf(@"<?xml version=""1.0"" encoding=""UTF-8""?>"), strResult.IndexOf(strChk) - strResult.IndexOf(@"<?xml version=""1.0"" encoding=""UTF-8""?>") + strChk.Length);
            }
            readWriteXml = new ReadWriteXml();
            // The final count is whatever ReadWriteXml.GetCountXml returns for the user and the
            // trimmed reply.
            intResult = readWriteXml.GetCountXml(user, strResult);
        }
        catch (Exception)
        {
            intResult = -3;
        }
        finally
        {
            if (sr != null)
                sr.Close();
            if (webreq != null)
                webreq.Abort();
            if (response != null)
                response.Close();
        }
        return intResult;
    }

    /// <summary>
    /// 更新sessionid
    /// </summary>
    /// <param name="user"></param>
    public void UpdateSessionid(ValueType user)
    {
        string pUrl;
        string pStr;
        HttpWeb httpWeb = null;
        httpWeb = new HttpWeb();
        pUrl = CommonData.sHttp + "jsp/accountLogOut/accountLogout.jsp";
        // Posts the user's aid and loginidstring to the logout page; the reply and any error are
        // discarded, so the caller gets no sign of failure.
        pStr = "uid=" + ((sUser)user).aid + "&" + "designation=" + ((sUser)user).loginidstring;
        try
        {
            httpWeb.GetPostStr(pUrl, pStr);
        }
        catch (Exception)
        { }
    }

    /// <summary>
    /// 取得评价值
    /// </summary>
    /// <param name="user"></param>
    /// <param name="str"></param>
    public int GetWellorBad(ValueType user, string str)
    {
        System.Net.HttpWebRequest webre;
        int intResult;
        StreamReader sr;
        HttpWebResponse response;

        string strUrl = null;

        int rebefore;
        // The keyword in str is placed into the query as given, and str is later reused to hold
        // the reply.
        strUrl = CommonData.sEngineHttp + "fenreza/data/getBadorWell.jsp?keyword=" + str + "&userID=" + ((sUser)user).aid + "&sessionid=" + ((sUser)user).loginidstring;
        intResult = -1;
        webre = null;
        response = null;
        sr = null;

        try
        {
            if (!StrUtils.InternetGetConnectedState(0, 0))
            {
                intResult = -2;
                rebefore = intResult;
                return rebefore;
            }
            Uri uri = new Uri(strUrl);
            webre = (HttpWebRequest)WebRequest.Create(strUrl);
            webre.Timeout = 2000;
            webre.Method = "GET";
            response = (HttpWebResponse)webre.GetResponse();
            sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("GBK"));
            str = sr.ReadToEnd().Trim();

            if (str != null && str != "" && str != string.Empty)
            {
                intResult = int.Parse(str);
            }
        }
        catch (Exception)
        {
            intResult = -3;
        }
        finally
        {
            if (sr != null)
                sr.Close();
            if (webre != null)
                webre.Abort();
            if (response != null)
                response.Close();
        }
        return intResult;
    }

    /// <summary>
    /// 获取版本号
    /// </summary>
    public string GetVersion()
    {
        string strResult = null;
        string url = null;
        ReadWriteXml readWriteXml;
        HttpWeb httpWeb;
        string pStr;


        pStr = null;
        httpWeb = null;
        readWriteXml = null;

        strResult = "";
        url = "";
        url = CommonData.sEngineHttp + "fenreza/liveUpdate/update.xml";
        pStr = "";
        httpWeb = new HttpWeb();
        readWriteXml = new ReadWriteXml();
        try
        {
            // The update manifest is fetched with an empty POST body and passed to
            // ReadWriteXml.GetVersion; any failure returns an empty string.
            strResult = readWriteXml.GetVersion(httpWeb.GetPostStr(url, pStr));
        }
        catch (Exception)
        {
        }
        return strResult;
    }

    /// <summary>
    /// 用户登录:服务器按行返回 key=value 形式的用户信息
    /// </summary>
    /// <param name="userName">用户名</param>
    /// <param name="md5">密码的MD5</param>
    public ValueType Login(string userName, string md5)
    {
        sUser user = new sUser();
        string str;
        ReadWriteTxt rw = new ReadWriteTxt();

        if (!StrUtils.InternetGetConnectedState(0, 0))
        {
            user.logstate = "-6";
            return user;
        }
        str = new HttpWeb().GetPostStr(CommonData.sHttp + "jsp/accountLogin/accountLogin.jsp",
            "aname=" + HttpUtility.UrlEncode(userName) + "&pwd=" + md5);
        if (str == "")
        {
            // 无应答:服务器连接错误
            user.logstate = "-5";
            return user;
        }
        user.logstate = rw.GetPropertiesText(str, "logstate");
        user.aid = rw.GetPropertiesText(str, "aid");
        user.aname = rw.GetPropertiesText(str, "aname");
        user.accountstate = rw.GetPropertiesText(str, "accountstate");
        user.endtime = rw.GetPropertiesText(str, "endtime");
        user.loginidstring = rw.GetPropertiesText(str, "loginidstring");
        user.mtype = rw.GetPropertiesText(str, "mtype");
        double.TryParse(rw.GetPropertiesText(str, "abalances"), out user.abalances);
        double.TryParse(rw.GetPropertiesText(str, "timesbeyondprice"), out user.timesbeyondprice);
        int.TryParse(rw.GetPropertiesText(str, "surplustimes"), out user.surplustimes);
        return user;
    }
}
