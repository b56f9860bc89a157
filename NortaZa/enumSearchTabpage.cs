namespace NortaZa
{
    /// <summary>
    /// 检索选项卡 tbcSearch 的序号：0 自选文件，1 新闻(自定义检索)，2 博客，3 论坛，4 电台，5/6 影视，7 微博
    /// </summary>
    public enum enumSearchTabpage
    {
        news = 1,//新闻
        blog = 2,//博客
        bbs = 3,//论坛
        radio = 4,//电台
        weibo = 7//微博
    }
}
