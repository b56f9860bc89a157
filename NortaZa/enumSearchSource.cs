namespace NortaZa
{
    /// <summary>
    /// 高级面板的检索来源，值为检索选项卡序号减一(网媒选项卡为 1)
    /// </summary>
    public enum enumSearchSource
    {
        netMedia = 0,//网媒
        blog = 1,//博客
        bbs = 2,//论坛
        radio = 3//电台
    }
}
