using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Microsoft.Win32;
using NortaZa;
using String = System.String;
using Encoding = System.Text.Encoding;

public partial class WebDownLoad
{
    //是否开始
    public static bool isStart = false;
    public static int intId = 0;

    public static ArrayList aryHref = null;
    public static ArrayList aryTmpHref;

    public int threadCount = 0;
    public int threadMostCount;///历史最多线程数
    public bool isFinish = false;//是否已经结束

    public string nextUrl = "";

    public static int intWell = 0;
    public static int intBad = 0;
    public static String[] aryKeyWords;

    public object objects;
    public Button btnFinish;
    public int count = 0;



    public WebDownLoad()
    {
        if (aryHref == null)
        {
            aryHref = new ArrayList();
        }

        if (aryTmpHref == null)
        {
            aryTmpHref = new ArrayList();
        }

        if (objects == null)
        {
            objects = new Object();
        }

        nextUrl = "";
        intWell = 0;
        intBad = 0;

        threadCount = 0;
        threadMostCount = 0;
        isFinish = false;
        count = 0;
    }      

    #region GetHrefList 得到进度信息
    /// <summary>
    /// 得到进度信息
    /// </summary>
    /// <returns></returns>
    public ArrayList GetHrefList()
    {
        return aryHref;
    }

    #endregion

    #region FormatPubDate 格式化日期
    /// <summary>
    /// 格式化日期
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string FormatPubDate(string str)
    {
        string ohrefName = "";

        try
        {
            if (str != null && str.Length > 0)
            {
                ohrefName = str.Trim();
            }
            if (ohrefName.IndexOf("天") >= 0)
            {
                ohrefName = DateTime.Now.AddDays(StrUtils.getNumber(ohrefName)).ToString();
            }
            else if (ohrefName.IndexOf("小时") >= 0)
            {
                ohrefName = DateTime.Now.AddHours(StrUtils.getNumber(ohrefName)).ToString();
            }
            else if (ohrefName.IndexOf("分钟") >= 0)
            {
                ohrefName = DateTime.Now.AddMinutes(StrUtils.getNumber(ohrefName)).ToString();
            }
        }
        catch (Exception ex)
        {

        }

        return ohrefName; 
    }
    #endregion

    #region StartWork 开始线程
    /// <summary>
    /// 开始线程
    /// </summary>
    public void StartWork()
    {
        foreach (Thread thrd in CommonData.alThread)
        {
            if (CommonData.isExit == true)
            {
                break;
            }
            thrd.Start();
        }
    }
    #endregion

    #region DoWork 线程方法
    /// <summary>
    /// 线程方法
    /// </summary>
    public void DoWork()
    {
        Thread thrd = null;
        while (true)
        {
            Application.DoEvents();

            if (CommonData.isExit == true)
            {
                break;
            }

            if (CommonData.isStop == true)
            {
                CommonData.mreEvents[int.Parse(Thread.CurrentThread.Name)].WaitOne();
            }


            ////正常执行
            if (CommonData.sDownLoadConfig.Count > 0)
            {
                try
                {
                    Monitor.Enter(this);
                    while (CommonData.sDownLoadConfig.Count < 1)
                    {
                        Monitor.Wait(this);
                    }

                  
                    this.objects = CommonData.sDownLoadConfig.Pop();

                   
                    works(this.objects);
                    Monitor.Pulse(this);
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    Monitor.Exit(this);
                }
            }

            ////////判断线程是否完成
            ////////线程执行完毕
            if (CommonData.sDownLoadConfig.Count == 0 && CommonData.bFinish == true && this.threadCount == 0 && this.threadMostCount==0)
            {
                if (count == 0)
                {
                    count++;
                    ThreadStart tst = new System.Threading.ThreadStart(ThreadComplete);
                    thrd = new System.Threading.Thread(tst);
                    thrd.Start();
                }
                break;
            }
        }
    }
    #endregion

    public void ThreadComplete()
    {
        foreach (Thread thrd in CommonData.alThread)
        {
            thrd.Abort();
        }
     
        this.btnFinish.PerformClick();
    }


    #region void WebDownLoad_OnThreadClear(object sender, EventArgs e)
    public void WebDownLoad_OnThreadClear(object sender, EventArgs e)
    {
        MessageBox.Show("WebDownLoad_OnThreadClear");
        foreach (Thread thrd in CommonData.alThread)
        {
            thrd.Abort();
        }
        this.ThreadComplete();
    }
    #endregion

    #region InitThread 初始化线程
    /// <summary>
    /// 初始化线程
    /// </summary>
    public void InitThread()
    {
        for (int i = 0; i < CommonData.threadCount; i++)
        {
            Thread thrd = new Thread(new ThreadStart(DoWork));
            thrd.Name = string.Format("{0}", i);
            CommonData.alThread.Add(thrd);
        }

    }
    #endregion


    private event EventHandler OnThreadClear;
}
