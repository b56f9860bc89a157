/*
 * The search job of the main window: work hands the keyword and date range to the downloader of
 * the selected tab and starts the download (ThreadSubs -> DownloadThread -> OperateEngine.DownLoad,
 * shared with MrcMains); the list fillers show one page of the results UpdateData collected.
 */
using System;
using System.Windows.Forms;

namespace NortaZa
{
    public partial class MrcMain : Form
    {
        /// <summary>
        /// 检索主线程：关键词、时间段交给选中页的下载类，再分线程按搜索引擎下载
        /// </summary>
        public void work()
        {
            // The search terms, the date range and the selected tab's downloader delegates are
            // gathered into one sSubThread, which is handed to ThreadSubs at the end.
            // tbcSearch.SelectedIndex picks both engineName and the downloader, so the two always
            // match.
            sSubThread sSubThreadEc = new sSubThread();
            // Splitting on spaces with RemoveEmptyEntries drops runs of blanks, so "a  b " gives
            // two words; an all-blank keyWord gives an empty array.
            aryKeyWords = keyWord.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            ThreadWork();
            // DateTime.Parse throws FormatException on a begin_date or end_date it cannot read,
            // and the exception leaves work() before ThreadSubs is reached.
            beginDt = DateTime.Parse(begin_date);
            endDt = DateTime.Parse(end_date);
            // Resetting the page to 0 and the list selection to -1 makes the result fillers start
            // from the first page of the new results.
            pageIndex = 0;
            listViewIndex = -1;
            isDisRadio = false;
            //搜索引擎组 fenreza/engine/engine<选中页>
            sSubThreadEc.engineName = tbcSearch.SelectedIndex.ToString();
            sSubThreadEc.keyWords = keyWord;
            sSubThreadEc.beginDt = beginDt;
            sSubThreadEc.endDt = endDt;
            sSubThreadEc.iRadioLen = iRadioLen;
            // Tabs 5 and 6 share the film/TV downloader. Every index not listed, including the
            // news tab, falls to webDownload.
            switch (tbcSearch.SelectedIndex)
            {
                case 2://博客
                    sSubThreadEc.initThread = blogWebDownload.InitThread;
                    sSubThreadEc.startWork = blogWebDownload.StartWork;
                    break;
                case 3://论坛
                    sSubThreadEc.initThread = bbsWebDownLoad.InitThread;
                    sSubThreadEc.startWork = bbsWebDownLoad.StartWork;
                    break;
                case 4://广播
                    sSubThreadEc.initThread = radioWebDownLoad.InitThread;
                    sSubThreadEc.startWork = radioWebDownLoad.StartWork;
                    break;
                case 5://影视
                case 6:
                    sSubThreadEc.initThread = filmTvWebDownLoad.InitThread;
                    sSubThreadEc.startWork = filmTvWebDownLoad.StartWork;
                    break;
                case 7://微博
                    sSubThreadEc.initThread = weiboWebDownLoad.InitThread;
                    sSubThreadEc.startWork = weiboWebDownLoad.StartWork;
                    break;
                default://新闻
                    sSubThreadEc.initThread = webDownload.InitThread;
                    sSubThreadEc.startWork = webDownload.StartWork;
                    break;
            }
            ThreadSubs(sSubThreadEc);
        }

        /// <summary>
        /// 下载线程
        /// </summary>
        private void DownloadThread(object sSubThreadEc)
        {
            // The cast to ValueType succeeds only for a boxed value type (a struct or enum); any
            // other object throws InvalidCastException here.
            OperateEngine.DownLoad((ValueType)sSubThreadEc);
        }

        /// <summary>
        /// 更新新闻表格：第intPage页的文章，同质文章（SameTitle标出）隐藏在首篇之后
        /// </summary>
        private void UpdateNewsView(int intPage)
        {
            // Passes this window's grid, results, page size and label lookup to the shared static
            // overload.
            UpdateNewsView(dgvNews, aryWebPage, intPage, listViewCount, GetWellOrBad);
        }

        /// <summary>
        /// 新闻表格显示第intPage页（两个主面板共用）
        /// </summary>
        internal static void UpdateNewsView(DataGridView dgvNews, System.Collections.ArrayList aryWebPage, int intPage, int listViewCount, Func<int, string> GetWellOrBad)
        {
            WebPage wp = null;
            string[] sameIds = null;
            int i, j, intRow, intHead = 0;
            dgvNews.Rows.Clear();
            // intHead counts only entries whose id is not "-1", and page p shows counted entries
            // p*listViewCount+1 through (p+1)*listViewCount. With 20 per page and intPage 1, heads
            // 21 to 40 are shown and the loop stops at the 41st. An entry with id "-1" never gets
            // a head row; it appears only when another entry's id lists its index.
            for (i = 0; i < aryWebPage.Count; i++)
            {
                wp = (WebPage)aryWebPage[i];
                if ("-1".Equals(wp.GetStrId()))
                {
                    continue;
                }
                intHead++;
                if (intHead <= intPage * listViewCount)
                {
                    continue;
                }
                if (intHead > (intPage + 1) * listViewCount)
                {
                    break;
                }
                // A head's id is a comma list of aryWebPage indices of its same-title articles; a
                // null or empty id gives no members. With id "3,7" the head row shows "+3" (two
                // members plus itself), and hidden rows for entries 3 and 7 follow it.
                sameIds = (wp.GetStrId() ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                //列：选择、标题、来源、日期、正负面、同质（+篇数）、所属首篇
                intRow = dgvNews.Rows.Add(wp.GetIsChecked(), wp.name, wp.source, wp.pubDate, GetWellOrBad(wp.GetWellOrBad()),
                    sameIds.Length > 0 ? "+" + (sameIds.Length + 1) : "", i);
                // Tag holds the entry's aryWebPage index, and btSendMail_Click reads it back to
                // map checked rows to results. The last column holds the head's index for the head
                // and for each of its members.
                dgvNews.Rows[intRow].Tag = i;
                for (j = 0; j < sameIds.Length; j++)
                {
                    // int.Parse throws on a non-numeric id part, and an index past the end of
                    // aryWebPage throws ArgumentOutOfRangeException.
                    wp = (WebPage)aryWebPage[int.Parse(sameIds[j])];
                    intRow = dgvNews.Rows.Add(wp.GetIsChecked(), wp.name, wp.source, wp.pubDate, GetWellOrBad(wp.GetWellOrBad()), " ", i);
                    dgvNews.Rows[intRow].Tag = int.Parse(sameIds[j]);
                    // Members start hidden under their head, so at most listViewCount rows are
                    // visible per page.
                    dgvNews.Rows[intRow].Visible = false;
                }
            }
        }

        /// <summary>
        /// 更新博客、论坛列表
        /// </summary>
        private void UpdateLvNews(int intPage)
        {
            UpdateListView(lvNews, intPage);
        }

        /// <summary>
        /// 更新广播列表
        /// </summary>
        private void UpdateLvRadio(int intPage)
        {
            UpdateListView(lvRadio, intPage);
        }

        /// <summary>
        /// 更新微博列表
        /// </summary>
        private void UpdateLvWeibo(int intPage)
        {
            UpdateListView(lvWeibo, intPage);
        }

        /// <summary>
        /// 列表显示第intPage页（listViewCount条）：标题、来源、日期、正负面
        /// </summary>
        private void UpdateListView(ListView lv, int intPage)
        {
            WebPage wp = null;
            ListViewItem li = null;
            lv.Items.Clear();
            // Unlike the grid, the lists page by raw position in aryWebPage and skip nothing. Page
            // 2 with 20 per page shows indices 40 to 59, or fewer if the list ends sooner.
            // btSendMail_Click and the lvWeibo handlers rely on this layout when they map item i
            // back to pageIndex*listViewCount + i.
            for (int i = intPage * listViewCount; i < aryWebPage.Count && i < (intPage + 1) * listViewCount; i++)
            {
                wp = (WebPage)aryWebPage[i];
                li = new ListViewItem(new string[] { wp.name, wp.source, wp.pubDate, GetWellOrBad(wp.GetWellOrBad()) });
                li.Checked = wp.GetIsChecked();
                lv.Items.Add(li);
            }
        }
    }
}
