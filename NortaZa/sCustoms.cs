/// <summary>
/// 新闻定制：交给 HttpWebData.InsertData 的一条定制
/// </summary>
public struct sCustoms
{
    public int kt;//发送频率：0 每天，1 每周，2 每月
    public string custom;//定制名称(关键词)
    public string otherCustom;//包含任意词
    public string startTime;//开始时间
    public string endTime;//结束时间
    public string site;//指定网站
    public int titleOrAll;//0 只搜标题，1 搜正文
}
