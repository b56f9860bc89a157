/*
 * Loads the scraping settings for one engine group into CommonData.vEngine, replacing that list on
 * every call. readWriteXml.ReadXmlLst supplies the names of the settings files. Each file's text
 * is fetched with httpWeb.GetPostStr and read key by key with GetPropertiesText into a fresh
 * EngineConfig. The result is one config per listed name, in list order, which the scraper later
 * reads through the EngineConfig getters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace NortaZa
{
    /// <summary>
    /// 初始化搜索引擎
    /// @Version   :1.2
    /// @Date      :2009-9-4
    /// </summary>
    public class OperateEngine
    {
        /// <summary>
        /// 初始化搜索引擎
        /// @Version   :1.0
        /// @Date      :2009-08-12
        /// </summary>
        /// <param name="engineName">搜索引擎名称</param>
        public void InitEngine(String engineName) {            
            EngineConfig engineConfig;
            String v_strEngine;
            ReadWriteTxt readWriteTxt=null;
            String v_strFileName=null;
            HttpWeb httpWeb = null;
            String v_strEnginePath;
            ReadWriteXml readWriteXml = null;
            IList lstEngineMsg = new ArrayList();

            v_strEnginePath = null;
            httpWeb = null;
            v_strEngine = "";
            v_strFileName = null;
            v_strEnginePath = "";
            engineConfig = null;
            lstEngineMsg = new ArrayList();
            readWriteTxt = new ReadWriteTxt();
            // The old engine list is discarded before loading, so a failure partway through leaves
            // only the configs added so far.
            CommonData.vEngine = new ArrayList();
            readWriteXml = new ReadWriteXml();
            
            v_strEnginePath = CommonData.sEngineHttp + @"fenreza/engine";
            // engineName is passed to ReadXmlLst and also names the folder the files are fetched
            // from below.
            lstEngineMsg = readWriteXml.ReadXmlLst(engineName, "engine", "engine");
            
            httpWeb = new HttpWeb();
            v_strEngine = "";
            foreach (String listedName in lstEngineMsg) {
                v_strFileName = listedName;
                // For example, with engineName 1 and a listed name a, the text is fetched from
                // sEngineHttp followed by fenreza/engine\engine1\a.txt.
                v_strEngine = httpWeb.GetPostStr(v_strEnginePath + @"\engine" + engineName+@"\" +v_strFileName+".txt","");
                engineConfig = new EngineConfig();
                // Every value is trimmed before it is stored, so surrounding spaces in a settings
                // file do not reach the markers.
                engineConfig.SetUrl(readWriteTxt.GetPropertiesText(v_strEngine, "url").Trim());
                engineConfig.SetUrlFirst(readWriteTxt.GetPropertiesText(v_strEngine, "urlFirst").Trim());
                engineConfig.SetUrlEnd(readWriteTxt.GetPropertiesText(v_strEngine, "urlEnd").Trim());
                // first/end and strFirst/strEnd are the markers SetWebPageList uses to cut a
                // result page into blocks. The strTitle, strImg, strSource and strPubDate pairs
                // are then cut from each block.
                engineConfig.SetFirst(readWriteTxt.GetPropertiesText(v_strEngine, "first").Trim());
                engineConfig.SetEnd(readWriteTxt.GetPropertiesText(v_strEngine, "end").Trim());
                engineConfig.SetStrFirst(readWriteTxt.GetPropertiesText(v_strEngine, "strFirst").Trim());
                engineConfig.SetStrEnd(readWriteTxt.GetPropertiesText(v_strEngine, "strEnd").Trim());
                engineConfig.SetStrTitleFirst(readWriteTxt.GetPropertiesText(v_strEngine, "strTitleFirst").Trim());
                engineConfig.SetStrTitleEnd(readWriteTxt.GetPropertiesText(v_strEngine, "strTitleEnd").Trim());
                engineConfig.SetStrImgFirst(readWriteTxt.GetPropertiesText(v_strEngine, "strImgFirst").Trim());
                engineConfig.SetStrImgEnd(readWriteTxt.GetPropertiesText(v_strEngine, "strImgEnd").Trim());
                engineConfig.SetStrSourceFirst(readWriteTxt.GetPropertiesText(v_strEngine, "strSourceFirst").Trim());
                engineConfig.SetStrSourceEnd(readWriteTxt.GetPropertiesText(v_strEngine, "strSourceEnd").Trim());
                engineConfig.SetStrPubDateFirst(readWriteTxt.GetPropertiesText(v_strEngine, "strPubDateFirst").Trim());
                engineConfig.SetStrPubDateEnd(readWriteTxt.GetPropertiesText(v_strEngine, "strPubDateEnd").Trim());
                engineConfig.SetEncodingName(readWriteTxt.GetPropertiesText(v_strEngine, "encodingName").Trim());
                engineConfig.SetStrHtmlContentFirst(readWriteTxt.GetPropertiesText(v_strEngine, "strHtmlContentFirst").Trim());
                engineConfig.SetStrHtmlContentEnd(readWriteTxt.GetPropertiesText(v_strEngine, "strHtmlContentEnd").Trim());
                engineConfig.SetStrTitle(readWriteTxt.GetPropertiesText(v_strEngine, "strTitle").Trim());
                engineConfig.SetStrContent(readWriteTxt.GetPropertiesText(v_strEngine, "strContent").Trim());
                engineConfig.SetAllTimeLength(readWriteTxt.GetPropertiesText(v_strEngine, "allTimeLength").Trim());
                engineConfig.SetFiveTime(readWriteTxt.GetPropertiesText(v_strEngine, "fiveTime").Trim());
                engineConfig.SetThirtyTime(readWriteTxt.GetPropertiesText(v_strEngine, "thirtyTime").Trim());
                engineConfig.SetAboveThirtyTime(readWriteTxt.GetPropertiesText(v_strEngine, "aboveThirtyTime").Trim());
                engineConfig.SetDay(readWriteTxt.GetPropertiesText(v_strEngine, "day").Trim());
                engineConfig.SetWeek(readWriteTxt.GetPropertiesText(v_strEngine, "week").Trim());
                engineConfig.SetMonth(readWriteTxt.GetPropertiesText(v_strEngine, "month").Trim());
                engineConfig.SetPageStr(readWriteTxt.GetPropertiesText(v_strEngine, "page").Trim());
                // Each freshly loaded config starts with its next-page flag false.
                engineConfig.SetIsNextPage(false);
                // Configs are appended in the order ReadXmlLst listed the names.
                CommonData.vEngine.Add(engineConfig);
            }
        }

        /// <summary>
        /// 下载检索（MrcMain、MrcMains的DownloadThread共用）：载入搜索引擎组，每个搜索引擎排一个
        /// 下载任务，启动下载类的线程，全部排好后置CommonData.bFinish
        /// </summary>
        /// <param name="sSubThreadEc">sSubThread：搜索引擎组、关键词、时间段和下载类的线程方法</param>
        public static void DownLoad(ValueType sSubThreadEc) {
            sSubThread sSubThread = (sSubThread)sSubThreadEc;
            CommonData.bFinish = false;
            CommonData.pageIndex = 0;
            CommonData.sDownLoadConfig.Clear();
            CommonData.alThread.Clear();
            new OperateEngine().InitEngine(sSubThread.engineName);
            foreach (EngineConfig engineConfig in CommonData.vEngine) {
                sSubThread.engineConfig = engineConfig;
                CommonData.sDownLoadConfig.Push(sSubThread);
            }
            sSubThread.initThread();
            sSubThread.startWork();
            CommonData.bFinish = true;
        }

        /// <summary>
        /// 等候停止的检索结束：下载线程、下载类的线程和其完成线程都已结束，新的检索才不与它并行
        /// </summary>
        public static void WaitDownLoad(Thread threadExecute) {
            while ((threadExecute != null && threadExecute.IsAlive) || CommonData.alThread.Cast<Thread>().Any(t => t.IsAlive)
                || (CommonData.threadComplete != null && CommonData.threadComplete.IsAlive)) {
                Application.DoEvents();
            }
        }
    }
}
