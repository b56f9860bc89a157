/// <summary>
/// Summary description for WebPage
/// </summary>
public class WebPage
{
    //编号
    public int _id;
    //标题
    public string _name;
    //网址
    public string _href;
    //来源
    public string _source;
    //发表时间
    public string _pubDate;
    //作者
    public string _author;
    //资源内容
    public string _htmlContent;
    //可见
    public bool _isChecked;
    //好坏
    public int _wellOrBad;
    //编号
    public string _strId;
    //md5事件
    public string _md5;
    /// <summary>
    /// The four Bindable properties expose href, name, source and pubDate for data binding. The
    /// other fields are reached only through the Set/Get methods or directly, as the crawler does
    /// when it fills _href, _source, _pubDate and _name.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    public string href
    {
        get 
        {
            return this._href;
        }
        set 
        {
            this._href = value;
        }        
    }
    [System.ComponentModel.Bindable(true)]
    public string name 
    {
        get 
        {
            return this._name;
        }
        set
        {
            this._name = value;
        }

    }
    [System.ComponentModel.Bindable(true)]
    public string source 
    {
        get 
        {
            return this._source;
        }
        set 
        {
            this._source = value;
        }

    }
    [System.ComponentModel.Bindable(true)]
    public string pubDate
    {
        get
        {
            return this._pubDate;
        }
        set
        {
            this._pubDate = value;
        }

    }

    /// <summary>
    /// The setters and getters do no validation or conversion. Null and empty values are stored as
    /// given, and unset fields keep their defaults: 0 for ints and null for strings.
    /// </summary>
    public void SetMd5(string md5)
    {
        this._md5 = md5;
    }

    public void SetId(int id)
    {
        this._id = id;
    }

    public void SetStrId(string strId)
    {
        this._strId = strId;
    }

    /// <summary>
    /// _isChecked defaults to false, so a page stays unchecked until this is called with true.
    /// </summary>
    public void SetIsChecked(bool isChecked)
    {
        this._isChecked = isChecked;

    }

    public void SetWellOrBad(int wellOrBad)
    {
        this._wellOrBad = wellOrBad;

    }
    public void SetAuthor(string author)
    {
        this._author = author;
    }
    public string GetAuthor()
    {
        return this._author;
    }

    public void SetHtmlContent(string htmlContent)
    {
        this._htmlContent = htmlContent;
    }
    public string GetHtmlContent()
    {
        return this._htmlContent;
    }

    public string GetMd5()
    {
        return this._md5 ;
    }

    public bool GetIsChecked()
    {
        return this._isChecked;
    }

    public int GetWellOrBad()
    {
        return this._wellOrBad;
    }

    public int GetId()
    {
        return this._id;
    }

    public string GetStrId()
    {
        return this._strId;
    }
}
