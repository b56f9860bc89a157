/*
 * Holds crawler state as public static fields, so every thread and form in the process reads and
 * writes the same values without creating an instance. Reference fields without initialisers, such
 * as vEngine, downloadThreads, sDownLoadConfig, mreEvents, cookies and ht, start null and must be
 * assigned before use. The counters and flags start at the values written here.
 */
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Web;
using System.Net;
using System.Configuration;

/// <summary>
/// 公共数据处理类
/// </summary>
public class CommonData
{
    public static int pageIndex = 0;//网页数量指数
    public static int sleep = 100;//等候网页数据
    public static int intSameCount = 0;//网页是否有重复
    public static string filePathName;//况存储的文件路径与文件名
    public static ArrayList vEngine;//链接列表
    public static string keyWord = "";//搜索的关键词
    public static string loginidstring;//搜索登录字符
    public static string preUrl;//静态化url搜索地址
    public static ArrayList aryMost = new ArrayList();//目前最多下载的网站的数组列表 
    public static int intThreadIndexess = 0;//线程正在操作的下标:初始下标(控制线程开始抓取的情况)
    public static int intThreadIndexesTests = 0;//线程正在操作的下标:测试下是否返回值

    public static int intDays = 2; //取网页的最近几天

    public static double dLimitMoney = 1.00;//限制字符字数
    public static System.Collections.Specialized.NameValueCollection appSettings = ConfigurationManager.AppSettings;//程序设置(NortaZa.exe.config):服务器与邮件服务器
    public static string sHttp = appSettings["sHttp"];//数据库链接端口号
    public static string sEngineHttp = appSettings["sEngineHttp"];//搜索引擎链接端口号
    public static string strReg = "software\\fenreza\\Nrc\\";//注册表地址
    public static Thread[] downloadThreads;//下载线程对象
    public static Stack sDownLoadConfig;//站点配置对象
    public static ManualResetEvent[] mreEvents;//抓取控制线程开始
    public static ArrayList alThread = new ArrayList();//线程数组列表
    public static Thread threadComplete;//下载完成线程(ThreadComplete)
    /// <summary>
    /// threadCount only holds a number. downloadThreads and mreEvents are not sized from it here,
    /// so keep their lengths in step when creating them.
    /// </summary>
    public static int threadCount = 10;//线程个数
    public static CookieCollection cookies;//将线程返回的Cookie放置信息
    public static Hashtable htCookie = new Hashtable();//线程登录的Cookie信息哈希表
    public static bool bFinish = false;//下载线程是否完成下载
    public static bool isStart = true;//开始定时截取
    public static bool isStop = false;//暂停截取
    public static bool isExit = false;//线程是否退出
    public static Hashtable ht;//产生配置编号
    public static bool isAdvance = false;//是否启用搜索引擎栏目
    public static bool isTitle = false;//根据是否启用标题搜索
    /// <summary>
    /// Created unsignalled, so any thread calling WaitOne on it blocks until some caller invokes
    /// Set.
    /// </summary>
    public static ManualResetEvent manualEvents = new ManualResetEvent(false);//设定线程启动开关
    public static bool bLoadComplete = false;//界面加载完成
}
