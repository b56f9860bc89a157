/// <summary>
/// 此类为搜索站点配置属性类
/// </summary>
public class EngineConfig
{

    /// <summary>
    /// Every string setting below starts as null because the class has no constructor. A getter
    /// called before its setter returns null, and no setter trims or validates its argument.
    /// </summary>
    private string _url;  //正文页面中的url页面
    /// <summary>
    /// _urlFirst and _urlEnd are stored and returned independently; nothing here checks that both
    /// are set or that they differ.
    /// </summary>
    private string _urlFirst; //搜索引擎静态化首个Url
    private string _urlEnd; //搜索引擎静态化结束Url
    /// <summary>
    /// _first/_end and _strFirst/_strEnd are two separate marker pairs with similar meanings. Each
    /// is read back only through its own getter, so mixing up the setters would silently swap which
    /// marker a reader gets.
    /// </summary>
    private string _first; //标题与内容之前的字符
    private string _end; //内容结束字符
    private string _strFirst;//标题与正文之前的字符
    private string _strEnd; //正文结束
    private string _strTitleFirst;//标题字眼开始
    private string _strTitleEnd; //标题字眼结束
    /// <summary>
    /// The image markers are held apart from _strFirst/_strEnd, so changing one pair leaves the
    /// other unchanged.
    /// </summary>
    private string _strImgFirst; //图像开始标志 正文有时在此标志之后站点
    private string _strImgEnd;//图像结束标志
    /// <summary>
    /// Source and publish-date markers are plain strings here. Whether they become
    /// regular-expression fragments is decided by the code that reads them, not by this class.
    /// </summary>
    private string _strSourceFirst;//网页正文中数据来源的正则表达式开始，因为网页中来源多数在正文
    private string _strSourceEnd;//网页中数据来源的正则表达式结束
    private string _strPubDateFirst;//网页中发布时间开始截取标识
    private string _strPubDateEnd;//网页中发布时间截取结束标识
    /// <summary>
    /// The encoding name is stored as given. An unknown name is not detected here and would only
    /// surface where it is turned into an encoding.
    /// </summary>
    private string _encodingName;//网页编码
    private string _strHtmlContentFirst;//截取整个网页Html正文的开始标签
    private string _strHtmlContentEnd; //截取整个网页HTML正文结束标签
    /// <summary>
    /// _strTitle and _strContent hold whole matching schemes for title and body, set through
    /// SetStrTitle and SetStrContent. They are separate from the start/end marker pairs.
    /// </summary>
    private string _strTitle;
    private string _strContent;
    /// <summary>
    /// All time-window settings are strings, not numbers or TimeSpan values, so any parsing, and
    /// any failure on malformed text, happens outside this class.
    /// </summary>
    private string _allTimeLength;//总体搜索时间长度
    private string _fiveTime;//5分钟内时间标识
    private string _thirtyTime;//30分钟内时间标识
    private string _aboveThirtyTime;//30分钟显示
    private string _day;//按日显示
    private string _week;//按周显示
    private string _month;//按月显示
    /// <summary>
    /// The only non-string setting and the only one with an explicit default: a new instance
    /// reports false until SetIsNextPage(true) is called.
    /// </summary>
    private bool isNextPage = false;  //是否有下一页
    /// <summary>
    /// _pageStr is kept as text alongside isNextPage; the two are set separately and this class
    /// never keeps them in step.
    /// </summary>
    private string _pageStr;//页数存储的字符存储
    /// <summary>
    /// 提供设置正文页面中的url页面设置
    /// </summary>
    /// <param name="url">正文页面中的url页面</param>

    public void SetUrl(string url)
    {
        // Each setter stores its argument directly and overwrites any earlier value; passing null
        // returns the field to its initial null.
        this._url = url;
    }

    /// <summary>
    /// 设置搜索引擎静态开始标志
    /// </summary>
    /// <param name="urlFirst">静态化搜索引擎起始url</param>
    public void SetUrlFirst(string urlFirst)
    {
        this._urlFirst = urlFirst;
    }

    /// <summary>
    /// 设置搜索引擎静态化结束标志
    /// </summary>
    public void SetUrlEnd(string urlEnd)
    {
        this._urlEnd = urlEnd;
    }

    /// <summary>
    /// 标题与内容之前字符串 标题与内容之前的字符
    /// </summary>
    public void SetFirst(string first)
    {
        this._first = first;
    }

    /// <summary>
    /// 内容结束字符串标志
    /// </summary>
    public void SetEnd(string end)
    {
        this._end = end;
    }

    /// <summary>
    /// 标题开始标志字符
    /// </summary>
    public void SetStrTitleFirst(string strTitleFirst)
    {
        this._strTitleFirst = strTitleFirst;
    }

    /// <summary>
    /// 标题结束标志字符
    /// </summary>
    public void SetStrTitleEnd(string strTitleEnd)
    {
        this._strTitleEnd = strTitleEnd;
    }

    /// <summary>
    /// 图像开始字符标志
    /// </summary>
    public void SetStrImgFirst(string strImgFirst)
    {
        this._strImgFirst = strImgFirst;
    }

    /// <summary>
    /// 图像结束字符截取标志
    /// </summary>
    public void SetStrImgEnd(string strImgEnd)
    {
        this._strImgEnd = strImgEnd;
    }

    public void SetStrFirst(string strFirst)
    {
        // Writes _strFirst, which is distinct from _first set by SetFirst. Because the two have
        // near-identical meanings, check which one the reader uses before changing either.
        this._strFirst = strFirst;
    }

    public void SetStrEnd(string strEnd)
    {
        // Writes _strEnd, the counterpart of SetStrFirst; SetEnd writes the separate field _end.
        this._strEnd = strEnd;
    }
    /// <summary>
    /// 开始截取来源
    /// </summary>
    public void SetStrSourceFirst(string strSourceFirst)
    {
        this._strSourceFirst = strSourceFirst;
    }
    /// <summary>
    /// 结束截取来源
    /// </summary>
    public void SetStrSourceEnd(string strSourceEnd)
    {
        this._strSourceEnd = strSourceEnd;
    }

    /// <summary>
    /// 开始截取发布时间
    /// </summary>
    public void SetStrPubDateFirst(string strPubDateFirst)
    {
        this._strPubDateFirst = strPubDateFirst;
    }

    /// <summary>
    /// 结束截取发布时间
    /// </summary>
    public void SetStrPubDateEnd(string strPubDateEnd)
    {
        this._strPubDateEnd = strPubDateEnd;
    }
    /// <summary>
    /// 网页编码名
    /// </summary>
    public void SetEncodingName(string encodingName)
    {
        this._encodingName = encodingName;
    }

    /// <summary>
    /// 开始截取网页之中Html正文
    /// </summary>
    public void SetStrHtmlContentFirst(string strHtmlContentFirst)
    {
        this._strHtmlContentFirst = strHtmlContentFirst;
    }
    /// <summary>
    /// 截取网页中HTML整个正文结束
    /// </summary>
    public void SetStrHtmlContentEnd(string strHtmlContentEnd)
    {
        this._strHtmlContentEnd = strHtmlContentEnd;
    }
    /// <summary>
    /// 题目匹配方案
    /// </summary>
    public void SetStrTitle(string strTitle)
    {
        this._strTitle = strTitle;
    }
    /// <summary>
    /// 内容匹配方案
    /// </summary>
    public void SetStrContent(string strContent)
    {
        this._strContent = strContent;
    }

    /// <summary>
    /// 总体时间间隔
    /// </summary>
    public void SetAllTimeLength(string allTimeLength)
    {
        // Time-window values are stored verbatim. For example, passing "5" keeps the string "5",
        // and GetAllTimeLength returns that same string.
        this._allTimeLength = allTimeLength;
    }

    /// <summary>
    /// 5分钟内时间间隔
    /// </summary>
    public void SetFiveTime(string fiveTime)
    {
        this._fiveTime = fiveTime;
    }

    /// <summary>
    /// 30分钟内时间间隔
    /// </summary>
    public void SetThirtyTime(string thirtyTime)
    {
        this._thirtyTime = thirtyTime;
    }

    /// <summary>
    /// 30分钟外时间间隔
    /// </summary>
    public void SetAboveThirtyTime(string aboveThirtyTime)
    {
        this._aboveThirtyTime = aboveThirtyTime;
    }

    /// <summary>
    /// 搜索按日的时间间隔
    /// </summary>
    public void SetDay(string day)
    {
        this._day = day;
    }

    /// <summary>
    /// 按周的搜索时间间隔
    /// </summary>
    public void SetWeek(string week)
    {
        this._week = week;
    }

    /// <summary>
    /// 按月的搜索时间间隔
    /// </summary>
    public void SetMonth(string month)
    {
        this._month = month;
    }

    /// <summary>
    /// 设置是否有下一页
    /// </summary>
    public void SetIsNextPage(bool isNextPage)
    {
        this.isNextPage = isNextPage;
    }

    /// <summary>
    /// 存储页数的字符
    /// </summary>
    public void SetPageStr(string pageStr)
    {
        this._pageStr = pageStr;
    }

    /// <summary>
    /// 得到网页url地址
    /// </summary>
    public string GetUrl()
    {
        // Getters return the stored reference as is; strings are immutable, so callers cannot
        // alter the configuration through the returned value.
        return _url;
    }

    /// <summary>
    /// 获取第一标志
    /// </summary>
    public string GetUrlFirst()
    {
        return _urlFirst;
    }

    /// <summary>
    /// 获取结束标志
    /// </summary>
    public string GetUrlEnd()
    {
        return _urlEnd;
    }

    /// <summary>
    /// 获取标题与主题内容之间的字串符
    /// </summary>
    public string GetFirst()
    {
        // Returns _first, not _strFirst; GetStrFirst is the getter for the other marker.
        return _first;
    }

    /// <summary>
    /// 内容与结束标志之间字串符
    /// </summary>
    public string GetEnd()
    {
        return _end;
    }

    /// <summary>
    /// 得到标题开始匹配模式
    /// </summary>
    public string GetStrTitleFirst()
    {
        return _strTitleFirst;
    }

    /// <summary>
    /// 得到标题结束匹配模式
    /// </summary>
    public string GetStrTitleEnd()
    {
        return _strTitleEnd;
    }

    /// <summary>
    /// 得到图像开始匹配模式
    /// </summary>
    public string GetStrImgFirst()
    {
        return _strImgFirst;
    }

    /// <summary>
    /// 得到图像结束匹配模式
    /// </summary>
    public string GetStrImgEnd()
    {
        return _strImgEnd;
    }

    /// <summary>
    /// Returns _strFirst, the value written by SetStrFirst.
    /// </summary>
    public string GetStrFirst()
    {
        return _strFirst;
    }

    public string GetStrEnd()
    {
        return _strEnd;
    }

    /// <summary>
    /// 获取xml中 开始创建组合正则表达式来源字符串
    /// </summary>
    public string GetStrSourceFirst()
    {
        // Despite the summary, no XML is read here; this only returns what SetStrSourceFirst
        // stored.
        return _strSourceFirst;
    }

    /// <summary>
    /// 获取xml中结束组合正则表达式的来源的字符串
    /// </summary>
    public string GetStrSourceEnd()
    {
        return _strSourceEnd;
    }

    /// <summary>
    /// 获取发布时间开始字符
    /// </summary>
    public string GetStrPubDateFirst()
    {
        return _strPubDateFirst;
    }

    /// <summary>
    /// 获取发布时间结束字符
    /// </summary>
    public string GetStrPubDateEnd()
    {
        return _strPubDateEnd;
    }

    /// <summary>
    /// 获取网页编码名称
    /// </summary>
    public string GetEncodingName()
    {
        // Returns the raw name. Converting it to an encoding, and handling null or an unknown
        // name, is left to the caller.
        return _encodingName;
    }

    /// <summary>
    ///获取开始截取网页中Html正文字符
    /// </summary>
    public string GetStrHtmlContentFirst()
    {
        return _strHtmlContentFirst;
    }
    /// <summary>
    /// 获取结束截取网页中HTML整个正文字符
    /// </summary>
    public string GetStrHtmlContentEnd()
    {
        return _strHtmlContentEnd;
    }
    /// <summary>
    /// 获取截取题目匹配方案
    /// </summary>
    public string GetStrTitle()
    {
        return _strTitle;
    }
    /// <summary>
    /// 获取截取内容匹配方案
    /// </summary>
    public string GetStrContent()
    {
        return _strContent;
    }
    /// <summary>
    /// 获取总体时间间隔
    /// </summary>
    public string GetAllTimeLength()
    {
        return _allTimeLength;
    }
    /// <summary>
    /// 获取五分钟内时间间隔
    /// </summary>
    public string GetFiveTime()
    {
        return _fiveTime;
    }
    /// <summary>
    /// 获取30分钟内时间间隔
    /// </summary>
    public string GetThirtyTime()
    {
        return _thirtyTime;
    }
    /// <summary>
    /// 获取30分钟外时间间隔
    /// </summary>
    public string GetAboveThirtyTime()
    {
        return _aboveThirtyTime;
    }
    /// <summary>
    /// 获取按日的时间间隔
    /// </summary>
    public string GetDay()
    {
        return _day;
    }

    /// <summary>
    /// 获取按周的时间间隔
    /// </summary>
    public string GetWeek()
    {
        return _week;
    }

    /// <summary>
    /// 获取按月的时间间隔
    /// </summary>
    public string GetMonth()
    {
        return _month;
    }

    /// <summary>
    /// 是否有下一页
    /// </summary>
    public bool GetIsNextPage()
    {
        // Reads the flag that starts false; it is the only getter here that can never return null.
        return isNextPage;
    }

    /// <summary>
    /// 存储页数字符
    /// </summary>
    public string GetPageStr()
    {
        // May return null when SetPageStr was never called, even if GetIsNextPage returns true,
        // since the two values are independent.
        return _pageStr;
    }




}
