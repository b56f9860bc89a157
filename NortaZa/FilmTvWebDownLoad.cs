/*
 * Scrapes search result pages described by an EngineConfig into WebPage records holding a link,
 * title, source, publish date and a content snippet. SetWebPageList fetches one result page and
 * cuts it into blocks with the config's markers. It keeps the first link of each block and stores
 * the next-page link in nextUrl. SetMostHref fetches a page and takes every link of every block,
 * recursing into links and next pages. Both methods share aryTmpHref, the set of URLs already
 * seen, so no link is recorded twice, and both append to aryHref, which GetHrefList returns.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NortaZa;
/// <summary>
/// 影视网页下载
/// 日期：2008-01-16 10:36
/// 功能：下载网页
/// </summary>
public class FilmTvWebDownLoad
{
    /// <summary>
    /// 保存单个页面所有的href的集合
    /// @Version   :1.0
    /// @Date      :2008-01-16
    /// </summary>
    private ArrayList aryHref;
    /// <summary>
    /// 保存单个页面所有的href的集合
    /// @Version   :1.0
    /// @Date      :2008-01-16
    /// </summary>
    private ArrayList aryTmpHref;
    /// <summary>
    /// 本次检索已读过的页面，SetMostHref 不再读第二次
    /// </summary>
    private ArrayList aryReadHref = new ArrayList();
    /// <summary>
    /// 保单单个页面下一页的url
    /// </summary>
    public String nextUrl;
    /// <summary>
    /// 下载完成时点击的按钮
    /// </summary>
    public Button btnFinish;
    /// <summary>
    /// Both lists live as long as the instance, so results and seen URLs build up across every
    /// call until InitThread clears them.
    /// </summary>
    public FilmTvWebDownLoad() {
        if (aryHref == null) {
            aryHref = new ArrayList();
        }
        if (aryTmpHref == null) {
            aryTmpHref = new ArrayList();
        }
        nextUrl = "";
    }
    /// <summary>
    /// 设置WebPage中的集合
    /// @Version   :1.0
    /// @Date      :2009-01-16
    /// </summary>
    /// <param name="url">WebPage的href属性</param>
    /// <param name="keyWords">关键词</param>
    public void SetWebPageList(String url, EngineConfig engineConfig, String keyWords, int selectIndex) {

        String v_strHref = "",v_strTitle="",v_strSource="",v_strImg="",v_strPubDate = "",
        v_strDatePattern ="";
        int linkCount = 0;
        //定义HttpWeb的同时并实例化
        HttpWeb httpWeb = new HttpWeb();
        //定义ReadWriteTxt的同时并实例化
        ReadWriteTxt readWriteTxt = new ReadWriteTxt();
        //定义一个Regex实例，其包含a标记
        MatchCollection matchHref = null;
        //定义webPage，实例化
        WebPage webPage = null;
        ArrayList blocks = new ArrayList();
        String v_strRegion = null;
        //获取请求url中的源码值        
        string v_strGetSource = httpWeb.GetGetSource(url, keyWords, null);
       
        // A response longer than 10 characters counts as fetched, and url then becomes
        // httpWeb.returnUrl, so relative links below are resolved against that address.
        if (v_strGetSource.Length > 10) { 
            url = httpWeb.returnUrl; 
        }
        v_strHref = "";
        v_strTitle = "";
        v_strSource = "";
        v_strImg = "";
        v_strRegion = "";
        v_strPubDate = "";
        // Accepts three shapes: yyyy-m-d h:mm (two-digit years allowed), yyyy年m月d日 and yyyy-mm-dd.
        v_strDatePattern = "((\\d{4}|\\d{2})-(\\d{1}|\\d{2})-(\\d{1}|\\d{2}) (\\d{1}|\\d{2}):(\\d{2}))|(\\d{4}年(\\d{2}|\\d{1})月(\\d{2}|\\d{1})日)|((\\d{4})-(\\d{2})-((\\d{2})))";
        linkCount = 0;
        matchHref = null;
        // The page is narrowed twice: first to the text between the first and end markers, then
        // into blocks between strFirst and strEnd, each handled below as one result.
        v_strRegion = RegexPat.GetSpecifyContent(v_strGetSource, engineConfig.GetFirst(), engineConfig.GetEnd());
        blocks = (ArrayList)RegexPat.GetILSpecifyContent(
                v_strRegion, engineConfig.GetStrFirst(), engineConfig.GetStrEnd());                

        webPage = new WebPage();
        foreach (string block in blocks) {
            linkCount = 0;
            // linkCount counts the links taken from the current block and starts again at 0 for each
            // block.
            matchHref = RegexPat.GetHref(block);
            // Source and date are read once per block and shared by its links; a failure here is
            // swallowed and leaves the values from the previous block in place.
            try {
                v_strSource = RegexPat.GetSpecifyContent(block, engineConfig.GetStrSourceFirst(), engineConfig.GetStrSourceEnd());
                v_strSource = RegexPat.ClearTag(v_strSource);
                v_strPubDate = RegexPat.GetSpecifyContent(block, engineConfig.GetStrPubDateFirst(), engineConfig.GetStrPubDateEnd());
                // Relative times are resolved first, then the text goes through
                // RegexPat.GetRegexStr with the date pattern.
                v_strPubDate = FormatPubDate(v_strPubDate);
                v_strPubDate = RegexPat.GetRegexStr(v_strPubDate, v_strDatePattern);
            } catch (Exception) { }
            foreach (Match hrefMatch in matchHref) {
                //无提示错误                
                try {
                    webPage = new WebPage();
                    //获取href值
                    v_strHref = hrefMatch.Groups["href"].Value.Trim();
                    //获取标题值
                    v_strTitle = RegexPat.GetTitle(hrefMatch.Value);
                    // When the anchor gives no title, the text between the strTitle markers in the
                    // whole block is used instead.
                    if (v_strTitle == "" || v_strTitle.Equals("")) {
                        v_strTitle = RegexPat.GetSpecifyContent(block,
                            engineConfig.GetStrTitleFirst(), engineConfig.GetStrTitleEnd());
                    }
                    //获取链接中的img
                    v_strImg = hrefMatch.Groups["title"].Value.Trim();
                    // The anchor's title group is kept as the content snippet; if it is empty, the
                    // text between the strImg markers is used.
                    if (v_strImg == "" || v_strImg.Equals("")) {
                        v_strImg = RegexPat.GetSpecifyContent(block,
                            engineConfig.GetStrImgFirst(), engineConfig.GetStrImgEnd());
                    }
                    linkCount = linkCount + 1;
                    //转换最新的href
                    if (v_strHref != null && v_strHref != "" && !v_strHref.Equals("")) {
                        // Links are made absolute against url, which may already be replaced by
                        // returnUrl above.
                        v_strHref = StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(v_strHref));
                    } else {
                        MessageBox.Show(v_strHref);
                    }                    
                    //深入一级，再获取新一页面的href连接真正实现mostdepth                    
                    if (linkCount > 1) {
                        SetMostHref(v_strHref, engineConfig, keyWords);
                    } else {
                        // A link is recorded only if it has not been seen before and does not
                        // contain javascript: in any letter case.
                        if (!aryTmpHref.Contains(v_strHref) && v_strHref.IndexOf("javascript:",
                            StringComparison.OrdinalIgnoreCase) == -1) {
                            aryTmpHref.Add(v_strHref);
                            webPage.SetHtmlContent(v_strImg);
                            webPage._href = v_strHref;
                            webPage._source = v_strSource;
                            // The year and month characters become '-' and the day character is
                            // dropped, so yyyy年m月d日 becomes yyyy-m-d.
                            webPage._pubDate = v_strPubDate.Replace("年", "-")
                                .Replace("月", "-").Replace("日", "");
                            webPage._name = RegexPat.ClearTag(v_strTitle);
                            aryHref.Add(webPage);                            
                        }
                    }
                } catch (Exception) { }
                // This break ends the inner loop after the first link, so each block gives at most
                // one record, even when that link was a duplicate or failed.
                break;
            }//end foreach
        }//end foreach blocks            
        // Failures are swallowed here too, and nextUrl then keeps the value from the previous
        // call.
        try {
            //检查nexturl
            if (RegexPat.GetExitNextPage(v_strGetSource)) {
                v_strHref = RegexPat.GetNextPageHref(v_strGetSource);
                if (v_strHref != null && v_strHref != "" && !v_strHref.Equals("")) {
                    v_strHref = StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(v_strHref));
                }
                // CommonData.pageIndex is shared and read before it is incremented. If it was 1,
                // the link is kept and the counter becomes 2. On the next call 2 > 1 clears
                // nextUrl; OperateEngine.DownLoad sets it to 0 for each search, so a search reads
                // at most three pages.
                int intPageIndex = CommonData.pageIndex;
                CommonData.pageIndex = CommonData.pageIndex + 1;
                if (intPageIndex > 1) {
                    v_strHref = "";
                }
                nextUrl = v_strHref;
            } else {
                nextUrl = "";
            }
        } catch (Exception) { }
    }
    /// <summary>
    /// 设置最外层以下的href
    /// @Version   :1.0
    /// @Date      :2008-01-16
    /// </summary>
    /// <param name="url">统一资源定位器，便于获取href所链接内容的源码</param>
    public  void SetMostHref(String url, EngineConfig engineConfig, String keyWords) {
        //声明一个HttpWeb的实例
        HttpWeb httpWeb = new HttpWeb();
        //声明一个web的实例
        WebPage webPage = null;
        //定义表达式变量
        MatchCollection matchHref = null;
        String v_strHref = "", v_strTitle = "", v_strImg = "", v_strSource = "", v_strPubDate = "";
        // Only the yyyy-m-d h:mm shape is matched on this path, and Chinese date characters are
        // not replaced before storing.
        String v_strDatePattern="";
        v_strHref = "";
        v_strTitle = "";
        v_strImg = "";
        v_strSource = "";
        v_strPubDate = "";
        // A page already read in this search is not read again, so links and next pages that
        // lead back to it end there.
        if (aryReadHref.Contains(url)) return;
        aryReadHref.Add(url);
        //获取请求url中的源码值
        string v_strGetSource = httpWeb.GetGetSource(url, keyWords, null);
        //日期复制文本
        v_strDatePattern = "(\\d{4}|\\d{2})-(\\d{1}|\\d{2})-(\\d{1}|\\d{2})" +
            " (\\d{1}|\\d{2}):(\\d{2})";
        int linkCount = 0;        
        ArrayList blocks = new ArrayList();
        // Unlike SetWebPageList, blocks are cut from the whole page without first narrowing to the
        // first/end region.
        blocks = (ArrayList)RegexPat.GetILSpecifyContent(
                v_strGetSource, engineConfig.GetStrFirst(), engineConfig.GetStrEnd());
        foreach (String block in blocks) {
            linkCount = 0;
            matchHref = RegexPat.GetHref(block);
            try {
                //过滤出所有的网站来源
                v_strSource = RegexPat.GetSpecifyContent(block, engineConfig.GetStrSourceFirst(),
                        engineConfig.GetStrSourceEnd());
                // The source goes through RegexPat.ReplaceRegex with the date pattern instead of
                // having its tags cleared.
                v_strSource = RegexPat.ReplaceRegex(v_strSource, v_strDatePattern);
                //过滤所有的发布时间
                v_strPubDate = RegexPat.GetSpecifyContent(block, engineConfig.GetStrPubDateFirst(),
                        engineConfig.GetStrPubDateEnd());
                v_strPubDate = FormatPubDate(v_strPubDate);
                v_strPubDate = RegexPat.GetRegexStr(v_strPubDate, v_strDatePattern);
            } catch (Exception) { }
            // Every link of every block is processed here, not only the first.
            foreach (Match hrefMatch in matchHref) {
                try {
                    webPage = new WebPage();
                    //获取href值
                    v_strHref = hrefMatch.Groups["href"].Value.Trim();
                    //标题含关键词
                    v_strTitle = hrefMatch.Groups["title"].Value.Trim();                    
                    linkCount = linkCount + 1;
                    //转换最新的href
                    if (v_strHref != null && v_strHref != "" && !v_strHref.Equals("")) {
                        v_strHref = StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(v_strHref));
                    } else {
                        MessageBox.Show(v_strHref);
                    }
                    //深入一级，再获取新一页面的href连接真正实现mostdepth                    
                    if (linkCount > 1) {
                        SetMostHref(v_strHref, engineConfig, keyWords);
                    }
                    // Only the shared seen list decides recording, so a link reached again through
                    // recursion is stored once; javascript: links are not filtered on this path.
                    if (!aryTmpHref.Contains(v_strHref)) {
                        aryTmpHref.Add(v_strHref);
                        webPage._href = v_strHref;
                        webPage._source = v_strSource;
                        webPage._pubDate = v_strPubDate;
                        webPage._name = RegexPat.ClearTag(v_strTitle);
                        aryHref.Add(webPage);
                    }
                } catch (Exception) { }
            }                        
        }//end foreach blocks
        try {
            //检查nexturl
            if (RegexPat.GetExitNextPage(v_strGetSource)) {
                v_strHref = RegexPat.GetNextPageHref(v_strGetSource);
                if (v_strHref != null && v_strHref != "" && !v_strHref.Equals("")) {
                    v_strHref = StrUtils.ConvertToAbsoluteUrl(url, StrUtils.FormatUrl(v_strHref));
                }
                // The next page is followed by recursion without consulting CommonData.pageIndex,
                // and any failure ends the paging quietly.
                SetMostHref(v_strHref, engineConfig, keyWords);
            }
        } catch (Exception) { }        
    }//end SetMostHref
    #region 处理网页发布日期
    /// <summary>
    /// 自动处理不同格式的发布时间
    /// @Version   :1.0
    /// @Date      :2009-02-16
    /// </summary>
    /// <param name="str">待处理的发布时间</param>
    /// <returns>处理之后的发布日期</returns>
    public  String FormatPubDate(String str) {
        String dateStr = null;
        dateStr = "";
        try {
            // Null or empty input leaves dateStr as the empty string, and that is what is
            // returned.
            if (str != null && str.Length > 0)
                dateStr = str.Trim();
            // Checks for day, then hour, then minute markers and adds the number
            // StrUtils.getNumber reads from the text to the current time. The sign of that number
            // decides past or future. The result is written yyyy-MM-dd HH:mm:ss, which the later
            // date regex matches.
            if (dateStr.IndexOf("天") >= 0) {
                //天
                DateTime dt = DateTime.Now;
                dt = dt.AddDays(StrUtils.getNumber(dateStr));
                dateStr = dt.ToString("yyyy-MM-dd HH:mm:ss");
            } else if (dateStr.IndexOf("小时") >= 0) {
                //小时
                DateTime now = DateTime.Now;
                now = now.AddHours(StrUtils.getNumber(dateStr));
                dateStr = now.ToString("yyyy-MM-dd HH:mm:ss");
            } else if (dateStr.IndexOf("分钟") >= 0) {
                //分钟
                DateTime now = DateTime.Now;
                now = now.AddMinutes(StrUtils.getNumber(dateStr));
                dateStr = now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            return dateStr;
        } catch (Exception) {
            // On failure the method returns whatever dateStr held, which is the trimmed input if
            // trimming already happened.
            return dateStr;
        }
    }
    #endregion

    #region 下载
    /// <summary>
    /// 清空上次检索的结果
    /// </summary>
    public void InitThread() {
        aryHref.Clear();
        aryTmpHref.Clear();
        aryReadHref.Clear();
    }
    /// <summary>
    /// 逐个下载排队的搜索引擎，完成后点击btnFinish
    /// </summary>
    public void StartWork() {
        while (CommonData.sDownLoadConfig.Count > 0 && CommonData.isExit == false) {
            try {
                work(CommonData.sDownLoadConfig.Pop());
            } catch (Exception) { }
        }
        // The finishing click runs on the window's thread, where its handler may use the controls.
        btnFinish.Invoke(new MethodInvoker(btnFinish.PerformClick));
    }
    /// <summary>
    /// 下载一个搜索引擎的结果：SetWebPageList取一页，nextUrl给出的下一页接着取
    /// </summary>
    public void work(object objects) {
        sSubThread sSubThreadEc = (sSubThread)objects;
        String url;
        nextUrl = WebDownLoad.GetSearchUrl(sSubThreadEc, sSubThreadEc.keyWords);
        while (nextUrl != "") {
            url = nextUrl;
            nextUrl = "";
            SetWebPageList(url, sSubThreadEc.engineConfig, sSubThreadEc.keyWords, int.Parse(sSubThreadEc.engineName));
        }
    }
    #endregion

    #region 获取HrefTable
    /// <summary>
    /// 获取href集合
    /// @Version   :1.0
    /// @Date      :2008-01-18 11:34
    /// </summary>
    /// <returns>href集合</returns>
    public ArrayList GetHrefList() {
        // Returns the live list rather than a copy, so it keeps growing with later calls on this
        // instance until InitThread clears it.
        return aryHref;
    }
    #endregion
}//end FilmTvWebDownLoad,FIN
