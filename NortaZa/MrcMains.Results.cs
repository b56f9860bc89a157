/*
 * Runs one keyword search through to the screen and handles the form's chart, date-range, grid and
 * favorites events. UpdateData holds the mutex mtx and calls UpdateDatas. UpdateDatas clears the
 * charts and the shared sl, lWellOrBad and arySameIndex collections, then takes the item list for
 * the tab in tabSelectIndex, sorts it, and refreshes the grid and charts. The chart methods share
 * several fields: aryWebPage, intWell, intBad, intCount, tempBeginDt and endDt. updateChart sets
 * tempBeginDt and intCount, and the pie and column charts later use both in their titles. The
 * date-range handlers only write begin_date and end_date strings, and the search reads them later.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using ComponentFactory.Krypton.Toolkit;
using CSharpWin;

namespace NortaZa
{
	public partial class MrcMains : System.Windows.Forms.Form
	{
        /// <summary>
        /// Rebuilds every result view for the current tab; each chart or grid step sits in its own
        /// try block, so one failing step is reported and the remaining steps still run.
        /// </summary>
        private void UpdateDatas()
        {
            //按时间降序排序
            ReverserClass rc = new ReverserClass();
            // Titles and points are cleared first so nothing from the previous search stays on
            // screen if a later step throws.
            chart1.Titles.Clear();
            chart1.Series["Series1"].Points.Clear();
            chart1.Refresh();
            chart2.Titles.Clear();
            chart2.Series["Series1"].Points.Clear();
            chart2.Refresh();
            chart3.Titles.Clear();
            chart3.Series["Series1"].Points.Clear();
            chart3.Refresh();
            //arySameIndex
            if (arySameIndex != null)
            {
                // Cleared before FindSameTitle fills it again; without this, duplicate indexes
                // from the previous search would pile up.
                arySameIndex.Clear();
            }
            CommonData.intSameCount = 0;
            // updateChart only adds day keys that are not present yet and increments existing
            // ones, so sl must start empty or the old counts would carry over.
            if (sl != null)
            {
                sl.Clear();
            }
            // updateChartPie clears this list again, but the radio branch never reaches it when
            // its fetch returns null.
            if (lWellOrBad != null)
            {
                lWellOrBad.Clear();
            }
            // 0 is news, 1 blog, 2 forum, 3 radio. Only the news branch looks for duplicate titles
            // and fills the grid with UpdateNewsView; the others use UpdateOtherNewsView.
            switch (tabSelectIndex)
            {
                //网络媒体
                case 0:
                    // A null list skips the whole branch, and the views keep the cleared state set
                    // above.
                    aryWebPage = webDownload.GetHrefList();
                    if (aryWebPage != null)
                    {
                        // The positive and negative totals are read from static fields of the
                        // downloader class, so they must be read after GetHrefList has returned.
                        intWell = WebDownLoad.intWell;
                        intBad = WebDownLoad.intBad;
                        try
                        {
                            // The sort must come before FindSameTitle, because the indexes it
                            // writes into arySameIndex refer to positions in the sorted list.
                            aryWebPage.Sort(rc);
                            SameTitle sameTitle = new SameTitle();
                            foreach (WebPage w in aryWebPage) { w.SetMd5(SameTitle.GetTitleMd5(w.name)); w.SetStrId(""); }
                            sameTitle.FindSameTitle(aryWebPage, arySameIndex);
                        }
                        catch (Exception ex)
                        {
                            // Failures are reported by mail with the search keyword and the
                            // exception's message and stack trace; the method then goes on with
                            // the next step.
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        chart1.Visible = true;
                        try
                        {
                            // updateChart runs before the pie and column charts because it sets
                            // tempBeginDt and intCount, and their titles read both.
                            updateChart();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            UpdateNewsView(0);
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            //饼图
                            updateChartPie();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            //柱图
                            UpdateChartColumn();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                    }
                    break;
                //博客
                case 1:
                    // The blog branch follows the news steps, with no duplicate-title pass, and it
                    // refreshes the grid after the charts.
                    aryWebPage = blogWebDownload.GetHrefList();
                    if (aryWebPage != null)
                    {
                        intWell = BlogWebDownLoad.intWell;
                        intBad = BlogWebDownLoad.intBad;
                        try
                        {
                            aryWebPage.Sort(rc);
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        chart1.Visible = true;
                        try
                        {
                            updateChart();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            //饼图
                            updateChartPie();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            //柱图
                            UpdateChartColumn();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            UpdateOtherNewsView(0);
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                    }
                    break;
                //论坛
                case 2:
                    // The forum branch matches the blog branch; inside updateChart, tabSelectIndex
                    // 2 also moves the date range to fit the newest dated item.
                    aryWebPage = bbsWebDownLoad.GetHrefList();
                    if (aryWebPage != null)
                    {
                        intWell = BbsWebDownLoad.intWell;
                        intBad = BbsWebDownLoad.intBad;
                        try
                        {
                            aryWebPage.Sort(rc);
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        chart1.Visible = true;
                        try
                        {
                            updateChart();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            //饼图
                            updateChartPie();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            //柱图
                            UpdateChartColumn();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            UpdateOtherNewsView(0);
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                    }
                    break;

                //广播
                case 3:
                    // The radio branch never calls updateChart, so the pie and column titles show
                    // whatever tempBeginDt and endDt were left from the last run.
                    aryWebPage = radioWebDownLoad.GetHrefList();


                    if (aryWebPage != null)
                    {
                        intWell = RadioWebDownLoad.intWell;
                        intBad = RadioWebDownLoad.intBad;
                        try
                        {
                            aryWebPage.Sort(rc);
                        }
                        catch (Exception)
                        {

                        }
                        // Items from aryNoDate are appended after the sort, so they always follow
                        // the sorted items. With 8 sorted items and 3 undated ones, the undated
                        // ones land at positions 8 to 10.
                        for (int i = 0; i < RadioWebDownLoad.aryNoDate.Count; i++)
                        {
                            aryWebPage.Insert(aryWebPage.Count, RadioWebDownLoad.aryNoDate[i]);
                        }
                        // The daily chart is hidden for radio, and the pie chart chart2 is shown
                        // in its place.
                        chart1.Visible = false;
                        chart2.Visible = true;
                        chart2.Refresh();
                        try
                        {
                            UpdateOtherNewsView(0);
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }

                        try
                        {
                            //饼图
                            updateChartPie();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        try
                        {
                            //柱图
                            UpdateChartColumn();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Entry point after a search finishes: it refreshes the data under the mutex, re-enables
        /// the search controls, then sets up paging or reports that nothing was found.
        /// </summary>
        private void UpdateData()
        {
            try
            {
                // WaitOne blocks until the mutex is free, so two refreshes never interleave on the
                // shared lists and counters; the finally block releases it.
                mtx.WaitOne();
                UpdateDatas();
                // The export, search and option controls are turned back on even when the search
                // returned nothing, so the user can search again.
                pbFavorite.Enabled = true;
                pbWord.Enabled = true;
                pbExcel.Enabled = true;
                pbEmail.Enabled = true;
                panelPause.Visible = false;
                timerSearch.Enabled = false;
                pBarSearch.Visible = false;
                txtKeyWord.Enabled = true;
                btnSearch.Enabled = true;
                btnAd.Enabled = true;
                panelOption.Enabled = true;
                panelTitleContent.Enabled = true;
                // An empty result shows the message box instead of the paging panels.
                if (aryWebPage.Count != 0)
                {
                    chart2.Visible = true;
                    panelPages.Visible = true;
                    panelSelect.Visible = true;
                    maxForm(false);
                    // Duplicate titles are left out of the page count, then the division rounds
                    // up. With 45 items, 5 duplicates and 20 rows per page, 40 items fill exactly
                    // 2 pages; with 41 items left, 41 / 20 + 1 gives 3 pages.
                    pageCount = aryWebPage.Count - CommonData.intSameCount;
                    if (pageCount % listViewCount == 0)
                    {
                        pageCount = pageCount / listViewCount;
                    }
                    else
                    {
                        pageCount = pageCount / listViewCount + 1;
                    }
                    // The header shows the raw total, duplicates included, while the page count
                    // above leaves them out.
                    labDisplay.Text = tempKeyWord + "[" + begin_date + " 至 " +
                        end_date + "]  总计:" + aryWebPage.Count;
                    labCountTime.Text = "共采集到" + aryWebPage.Count + "条记录   " +
                        "当前采集统计用时" + Times.timesCount;
                    labelCountPage.Text = "共" + pageCount + "页";
                    setPageList();
                    HttpWebData httpNews = new HttpWebData();
                }
                else
                {
                    // Shown when the fetch succeeded but matched nothing in the chosen period.
                    CYMessageBox.Show("所选时间无数据下载!", "提示"
              , CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Error);


                }
            }
            catch (Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
            }
            finally
            {
                // Released in finally, so an exception inside the refresh never leaves the mutex
                // held.
                mtx.ReleaseMutex();
            }
        }

        /// <summary>
        /// 根据记录数设置按钮数
        /// </summary>
        private void setPageList()
        {
            //按钮
            KryptonLinkLabel linkPage = null;
            //初始化
            panelPage.Controls.Clear();
            // The panel is emptied first, then one link is added per page. Zero pages add no
            // links, so the strip stays empty.
            for (int i = 0; i < pageCount; i++)
            {
                //按新
                linkPage = new KryptonLinkLabel();
                linkPage.AutoSize = true;
                //第一个
                if (i == 0)
                {
                    linkPage.Location = new Point(0, 0);
                }
                else //其它
                {
                    // Links are spaced 21 pixels apart, so the third link (i = 2) sits at x = 42.
                    // The i == 0 branch gives the same result as this formula.
                    linkPage.Location = new Point(i * 21, 0);
                }

                linkPage.Name = "lklbPage" + i;
                linkPage.TabIndex = 0;
                //按钮上的文字从1开始
                linkPage.Values.Text = "" + (i + 1);

                //按钮自身也藏值
                linkPage.Tag = i;
                //事件
                linkPage.LinkClicked += new System.EventHandler(this.lklbPage_LinkClicked);




                //加入面板
                panelPage.Controls.Add(linkPage);
            }
        }
        #region Chart图的操作

        /// <summary>
        /// 更新折线图,包括:更新时间和数据
        /// </summary>
        private void updateChart()
        {

            //时间
            String createDate = "";
            // updateChart builds one zero entry per day in sl, counts the dated items that fall in
            // the range, then draws those counts on chart1 and titles all three charts.
            String month = "";
            String day = "";
            String dayKey = "";
            DateTime dt = new DateTime();
            int i;
            WebPage page = null;
            // For forums the range is taken from the first item that has a pubDate. After the sort
            // that is the first dated item: endDt becomes its date, and beginDt goes back one
            // month and forward one day, so an endDt on the 20th gives a beginDt on the 21st of
            // the previous month.
            if (tabSelectIndex == 2)
            {
                for (i = 0; i < aryWebPage.Count; i++)
                {
                    page = (WebPage)aryWebPage[i];
                    createDate = page.pubDate;
                    if (createDate != "" && !createDate.Equals(""))
                    {
                        try
                        {
                            dt = DateTime.Parse(createDate);
                            endDt = dt;
                            beginDt = endDt.AddMonths(-1).AddDays(1);
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                        }
                        // The loop stops at the first non-empty pubDate even if parsing it failed,
                        // and in that case the earlier beginDt and endDt stay in force.
                        break;
                    }
                    else
                        continue;
                }
            }
            // The range start is saved here because the loop below moves beginDt forward one day
            // at a time, leaving it past endDt when the loop ends.
            tempBeginDt = beginDt;
            // Adds one key per calendar day from beginDt to endDt inclusive, so every day appears
            // on the chart even when it has no items.
            while (endDt.CompareTo(beginDt) >= 0)
            {

                // Month and day are zero-padded to two digits and the year leads, so the fifth of
                // March 2024 becomes the key "2024-03-05" and December sorts before the January
                // after it. This matches the keys built for the items below.
                if (beginDt.Month < 10)
                {
                    month = "0" + beginDt.Month;
                }
                else
                {
                    month = "" + beginDt.Month;
                }
                if (beginDt.Day < 10)
                {
                    day = "0" + beginDt.Day;
                }
                else
                {
                    day = "" + beginDt.Day;
                }
                // The ContainsKey check keeps a duplicate key from throwing.
                if (!sl.ContainsKey(beginDt.Year + "-" + month + "-" + day))
                {
                    sl.Add(beginDt.Year + "-" + month + "-" + day, 0);
                }
                beginDt = beginDt.AddDays(1);
            }
            // Each item is parsed in its own try, so an unparsable pubDate is reported and only
            // that item is skipped.
            for (i = 0; i < aryWebPage.Count; i++)
            {
                try
                {
                    page = (WebPage)aryWebPage[i];
                    createDate = page.pubDate;

                    if (createDate != "" && !createDate.Equals(""))
                    {
                        dt = DateTime.Parse(createDate);
                        // Both ends are inclusive. An item dated exactly at endDt is counted, and
                        // items outside the range are neither charted nor counted in intCount.
                        if (DateTime.Compare(dt, tempBeginDt) >= 0 && DateTime.Compare(dt, endDt) <= 0)
                        {
                            if (dt.Month < 10)
                            {
                                month = "0" + dt.Month;
                            }
                            else
                            {
                                month = "" + dt.Month;
                            }
                            if (dt.Day < 10)
                            {
                                day = "0" + dt.Day;
                            }
                            else
                            {
                                day = "" + dt.Day;
                            }
                            dayKey = dt.Year + "-" + month + "-" + day;
                            if (sl.ContainsKey(dayKey))
                            {

                                // Each matching item adds one to its day's count. The stored value
                                // is turned to text and parsed back to an integer before the
                                // addition.
                                sl[dayKey] = Int32.Parse(sl[dayKey].ToString()) + 1;
                            }
                            else
                            {

                                sl[dayKey] = 0;
                            }
                            // intCount is never reset here, so it adds on top of whatever value it
                            // held when updateChart was called.
                            intCount++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
                }
            }
            // For news the title total is the full item count, including undated and out-of-range
            // items.
            if (tabSelectIndex == 0)
                intCount = aryWebPage.Count;
            //开始绘制chart1
            Object content = null;
            try
            {
                this.chart1.Series["Series1"].Points.Clear();
                // Points are added in the list's key order, so the chart's x axis follows the
                // order of the "yyyy-MM-dd" keys in sl; each label is the key's "MM-dd".
                for (i = 0; i < sl.Count; i++)
                {
                    content = new Object[] { sl.GetByIndex(i) };
                    this.chart1.Series["Series1"].Points.AddXY(sl.GetKey(i).ToString().Substring(5), content);
                }
                this.chart1.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                this.chart1.Series["Series1"]["PointWidth"] = "0.8";
                this.chart1.Series["Series1"].IsValueShownAsLabel = true;

                this.chart1.ChartAreas["ChartArea1"].AxisX.IsLabelAutoFit = true;
                this.chart1.ChartAreas["ChartArea1"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont;
                this.chart1.ChartAreas["ChartArea1"].AxisX.ScrollBar.IsPositionedInside = false;
                this.chart1.ChartAreas["ChartArea1"].AxisX.IsMarksNextToAxis = false;
                // Axis labels are drawn every 4 units, so most day labels are left out on a
                // month-long range.
                this.chart1.ChartAreas["ChartArea1"].AxisX.Interval = 4;
                this.chart1.ChartAreas["ChartArea1"].AxisX.IsMarginVisible = false;
                this.chart1.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = false;
                this.chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
                this.chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;
                this.chart1.Titles.Clear();
                this.chart1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
                // The same title goes on all three charts; updateChartPie and UpdateChartColumn
                // later clear their own charts' titles and set them again.
                this.chart1.Titles.Add(tempKeyWord + " " + tempBeginDt.ToString() + " 至 " + endDt.ToString() + " 总计: " + intCount.ToString());
                this.chart1.Update();
                this.chart2.Titles.Clear();
                this.chart2.Titles.Add(tempKeyWord + " " + tempBeginDt.ToString() + " 至 " + endDt.ToString() + " 总计: " + intCount.ToString());
                this.chart2.Update();
                this.chart3.Titles.Clear();
                this.chart3.Titles.Add(tempKeyWord + " " + tempBeginDt.ToString() + " 至 " + endDt.ToString() + " 总计: " + intCount.ToString());
                this.chart3.Update();

            }
            catch (Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
            }
        }

        /// <summary>
        /// 获取状态信息
        /// </summary>
        /// <param name="wellOrBad"></param>
        /// <returns></returns>
        private string GetWellOrBad(int wellOrBad)
        {
            string wellOrBadWeb = "";
            // Maps the stored state to a label: 0 is positive, 1 is negative, and every other
            // value, negative numbers included, is neutral.
            switch (wellOrBad)
            {
                //Good
                case 0:
                    wellOrBadWeb = "正面";
                    break;
                //Bad
                case 1:
                    wellOrBadWeb = "负面";
                    break;
                //neutrality
                default:
                    wellOrBadWeb = "中性";
                    break;
            }
            return wellOrBadWeb;
        }

        /// <summary>
        /// 柱图
        /// </summary>
        private void UpdateChartColumn()
        {
            // Draws the positive, negative and neutral counts as columns on chart3. This local list
            // is separate from the class field sl, so the daily counts are not touched.
            SortedList counts = null;
            int i;
            try
            {
                // For radio no daily chart runs, so the title total is set here to the full list
                // size, undated items included.
                if (tabSelectIndex == 3)//广播
                    intCount = aryWebPage.Count;
                counts = new SortedList();
                this.chart3.Titles.Clear();
                if (counts != null)
                {
                    counts.Clear();
                }
                counts.Add("正面", intWell);
                counts.Add("负面", intBad);
                // Neutral is whatever is neither positive nor negative. With 20 items, 6 positive
                // and 4 negative, the columns read 6, 4 and 10.
                counts.Add("中性", aryWebPage.Count - intWell - intBad);
                this.chart3.Series["Series1"].Points.Clear();
                for (i = 0; i < counts.Count; i++)
                {
                    Object[] content = new Object[] { counts.GetByIndex(i) };
                    this.chart3.Series["Series1"].Points.AddXY(counts.GetKey(i), content);
                }
                this.chart3.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                this.chart3.Series["Series1"]["PointWidth"] = "0.5";
                this.chart3.Series["Series1"].IsValueShownAsLabel = true;

                this.chart3.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
                this.chart3.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;
                this.chart3.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = false;
                this.chart3.Titles.Add(tempKeyWord + " " + tempBeginDt.ToString() + " 至 " + endDt.ToString() + " 总计: " + intCount.ToString());

                chart3.Refresh();
                this.chart3.Update();
            }
            catch (Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
            }
        }

        /// <summary>
        /// 饼图
        /// </summary>
        private void updateChartPie()
        {
            // Draws the positive, negative and neutral shares on chart2 as a pie, using lWellOrBad
            // as the list behind it.
            Object content = null;
            int i;
            try
            {
                if (tabSelectIndex == 3)//广播
                    intCount = aryWebPage.Count;
                this.chart2.Titles.Clear();
                if (lWellOrBad != null)
                {
                    lWellOrBad.Clear();
                }
                // Each share is rounded to four decimals before display. With 3 items of which 1
                // is positive, the share is 0.3333, and the "0.00%" label format shows 33.33%.
                double goodRatio = Math.Round(((double)intWell / (double)aryWebPage.Count), 4);
                double badRatio = Math.Round(((double)intBad / (double)aryWebPage.Count), 4);
                double neutralityRatio = Math.Round(((double)(aryWebPage.Count - intWell - intBad) / (double)aryWebPage.Count), 4);
                // A share of zero is left out, so no empty pie slice is drawn. With an empty list
                // each division gives NaN, no comparison is true, and the pie stays empty.
                if (goodRatio > 0)
                {
                    lWellOrBad.Add("正面", goodRatio);
                }
                if (badRatio > 0)
                {
                    lWellOrBad.Add("负面", badRatio);
                }
                if (neutralityRatio > 0)
                {
                    lWellOrBad.Add("中性", neutralityRatio);
                }
                this.chart2.Series["Series1"].Points.Clear();
                this.chart2.Series["Series1"].LabelFormat = "0.00%";
                for (i = 0; i < lWellOrBad.Count; i++)
                {
                    content = new Object[] { lWellOrBad.GetByIndex(i) };
                    this.chart2.Series["Series1"].Points.AddXY(lWellOrBad.GetKey(i), content);
                }
                this.chart2.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
                this.chart2.Series["Series1"]["PointWidth"] = "0.8";
                this.chart2.Series["Series1"].IsValueShownAsLabel = true;

                this.chart2.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = false;
                this.chart2.Titles.Add(tempKeyWord + " " + tempBeginDt.ToString() + " 至 " + endDt.ToString() + " 总计: " + intCount.ToString());
                chart2.Refresh();
                this.chart2.Update();
            }
            catch (Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mailer.example", "reports@mailer.example", "reports@mailer.example", "<password>");
            }
        }
        #endregion

        /// <summary>
        /// The two radio buttons only switch how chart1 draws the points it already has; no data is
        /// rebuilt.
        /// </summary>
        private void rbColumn_CheckedChanged(object sender, System.EventArgs e)
        {
            this.chart1.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            this.chart1.Update();
        }

        private void rbLine_CheckedChanged(object sender, System.EventArgs e)
        {
            this.chart1.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            this.chart1.Update();
        }

        /// <summary>
        /// The search buttons on the news, radio and advanced panels all run the same handler as
        /// the main search button and pass on their own sender.
        /// </summary>
        private void btNetSearch_Click(object sender, System.EventArgs e)
        {
            btnSearch_Click(sender, e);
        }

        private void btnRadioSearch_Click(object sender, EventArgs e)
        {
            btnSearch_Click(sender, e);
        }

        private void btnAdSearch_Click(object sender, EventArgs e)
        {
            btnSearch_Click(sender, e);
        }

        /// <summary>
        /// true shows the statistics table tableTongji and hides every source panel. false hides
        /// the table and shows the panel for the current tab; blog and forum share panelBlogBBS.
        /// </summary>
        private void disTableOrAd(bool bVisible)
        {
            if (bVisible)
            {
                tableTongji.Visible = true;
                pNetMedia.Visible = false;
                panelBlogBBS.Visible = false;
                panelRadio.Visible = false;
            }
            else
            {
                tableTongji.Visible = false;
                // A tab index outside 0 to 3 hides the table but leaves the three panels as they
                // were.
                switch (tabSelectIndex)
                {
                    case 0:
                        pNetMedia.Visible = true;
                        panelBlogBBS.Visible = false;
                        panelRadio.Visible = false;
                        break;
                    case 1:
                    case 2:
                        pNetMedia.Visible = false;
                        panelBlogBBS.Visible = true;
                        panelRadio.Visible = false;
                        break;
                    case 3:
                        pNetMedia.Visible = false;
                        panelBlogBBS.Visible = false;
                        panelRadio.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Copying goes one way only: the news panel's text box feeds the main keyword box, never
        /// the reverse.
        /// </summary>
        private void txtNetAllKeys_TextChanged(object sender, EventArgs e)
        {
            this.txtKeyWord.Text = this.txtNetAllKeys.Text;
        }

        /// <summary>
        /// These four handlers keep the title/content choice the same on both panels. A RadioButton
        /// raises CheckedChanged only when its value actually changes, so copying the value back
        /// and forth ends after one round.
        /// </summary>
        private void radNetTitle_CheckedChanged(object sender, EventArgs e)
        {
            rbTitle.Checked = radNetTitle.Checked;
        }

        private void radNetContent_CheckedChanged(object sender, EventArgs e)
        {
            rbContent.Checked = radNetContent.Checked;
        }

        private void rbTitle_CheckedChanged(object sender, EventArgs e)
        {
            radNetTitle.Checked = rbTitle.Checked;
        }

        private void rbContent_CheckedChanged(object sender, EventArgs e)
        {
            radNetContent.Checked = rbContent.Checked;
        }

        /// <summary>
        /// The range starts one month back plus one day and ends today at 23:59:59. Run on the
        /// 10th, it begins on the 11th of the previous month.
        /// </summary>
        private void AllDay()
        {
            DateTime dtNow = DateTime.Now;
            // Parsing the short date string drops the time of day, so begin_date starts at
            // midnight.
            DateTime today = DateTime.Parse(dtNow.ToShortDateString());
            DateTime monthAgo = today.AddMonths(-1);
            begin_date = monthAgo.AddDays(1).ToString();
            end_date = dtNow.Year + "-" + dtNow.Month + "-" + dtNow.Day +
                " " + "23:59:59";
        }
        /// <summary>
        /// Sets both ends to today, from 00:00:00 to 23:59:59.
        /// </summary>
        private void OneDay()
        {
            DateTime dtNow = DateTime.Now;
            begin_date = dtNow.Year + "-" + dtNow.Month + "-" + dtNow.Day
                + " " + "00:00:00";
            end_date = dtNow.Year + "-" + dtNow.Month + "-" + dtNow.Day +
                " " + "23:59:59";
        }
        /// <summary>
        /// 一周
        /// </summary>
        private void OneWeek()
        {
            // begin_date is the date seven days ago at 00:00:00, with year, month and day all
            // taken from that one date.
            DateTime dtNow = DateTime.Now;
            DateTime sevenDaysAgo = dtNow.AddDays(-7);
            begin_date = sevenDaysAgo.Year + "-" + sevenDaysAgo.Month + "-" + sevenDaysAgo.Day
                + " " + "00:00:00";
            end_date = dtNow.Year + "-" + dtNow.Month + "-" + dtNow.Day +
                " " + "23:59:59";
        }

        /// <summary>
        /// 一月
        /// </summary>
        private void OneMonth()
        {
            // As in AllDay, the start is one month back plus one day, here written with an
            // explicit 00:00:00.
            DateTime dtNow = DateTime.Now;
            DateTime rangeStart = dtNow.AddMonths(-1).AddDays(1);
            begin_date = rangeStart.Year + "-" + rangeStart.Month + "-" + rangeStart.Day +
                " " + "00:00:00";
            end_date = dtNow.Year + "-" + dtNow.Month + "-" + dtNow.Day +
             " " + "23:59:59";
        }

        /// <summary>
        /// 选择当日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRadioDay_CheckedChanged(object sender, EventArgs e)
        {
            // Every range handler acts only when its button becomes checked, so the button being
            // unchecked does not overwrite the range.
            if (rbRadioDay.Checked)
            {
                OneDay();
            }
        }
        private void rbRadioMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRadioMonth.Checked)
            {
                OneMonth();
            }
        }

        private void rbRadioWeek_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRadioWeek.Checked)
            {
                OneWeek();
            }
        }

        private void rbNetDay_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNetDay.Checked)
            {
                OneDay();
            }
        }

        /// <summary>
        /// rbNetMonth sets the one-month range through OneMonth.
        /// </summary>
        private void rbNetMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNetMonth.Checked)
            {
                OneMonth();
            }
        }

        /// <summary>
        /// rbNetWeek sets the seven-day range through OneWeek.
        /// </summary>
        private void rbNetWeek_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNetWeek.Checked)
            {
                OneWeek();
            }
        }

        /// <summary>
        /// Column 0 toggles an item's selection and column 1 opens its page; each row's Tag holds
        /// that item's index in aryWebPage.
        /// </summary>
        private void dgvNews_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            WebPage page = null;
            bool isChecked;
            WebPage clickedPage = null;
            int index;
            // RowIndex is -1 on the header row, so the check skips header clicks.
            if (e.ColumnIndex == 0 && dgvNews.RowCount > 0 && e.RowIndex >= 0)
            {
                page = new WebPage();
                int webIndex = 0;
                isChecked = false;
                webIndex = Int32.Parse(dgvNews.Rows[e.RowIndex].Tag.ToString());
                // EditedFormattedValue is what the checkbox currently shows, including an edit not
                // yet committed, and the new value is its opposite.
                if ((bool)dgvNews.Rows[e.RowIndex].Cells[0].EditedFormattedValue)
                {
                    dgvNews.Rows[e.RowIndex].Cells[0].Value = false;
                    isChecked = false;
                }
                else
                {
                    dgvNews.Rows[e.RowIndex].Cells[0].Value = true;
                    isChecked = true;
                }
                page = (WebPage)aryWebPage[webIndex];
                if (isChecked == true)
                {
                    // A checked item adds its id to aryCheckIndex and the item itself to
                    // arySelect. The toggle always alternates, so the same row is not added twice
                    // in a row.
                    aryCheckIndex.Add(page.GetId());
                    arySelect.Add(page);
                }
                else
                {
                    // The Contains checks mean unchecking an item that is not in either list does
                    // nothing.
                    if (aryCheckIndex.Contains(page.GetId()))
                    {
                        aryCheckIndex.Remove(page.GetId());
                    }
                    if (arySelect.Contains(page))
                    {
                        arySelect.Remove(page);
                    }

                }
                // The state is also kept on the item itself, so it stays with the item when the
                // grid shows another page.
                page.SetIsChecked(isChecked);
            }
            if (e.ColumnIndex == 1 && dgvNews.RowCount > 0 && e.RowIndex >= 0)
            {
                clickedPage = new WebPage();
                index = 0;
                index = Int32.Parse(dgvNews.Rows[e.RowIndex].Tag.ToString());
                clickedPage = (WebPage)aryWebPage[index];
                // The page opens in iexplore.exe with the item's href as the argument.
                Process.Start("iexplore.exe", clickedPage.href);
            }
        }

        /// <summary>
        /// Asks for confirmation, deletes the clicked favorite from storage, and takes its entry
        /// out of the favorites menu.
        /// </summary>
        private void 删除DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem currentItem;
            currentItem = null;
            //删除菜单之后
            cmsCollect.AutoClose = true;
            cmsCollect.Close(); // with its open sub-menus, whatever the answer
            try
            {
                DialogResult answer = CYMessageBox.Show("是否删除?", "删除", CYMessageBox.CYButtons.YesNo, CYMessageBox.CYIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    Favorite favorite = new Favorite();
                    //删除文件或夹
                    if (!Boolean.Parse(((sObj)sObjClickItem).value))
                    {
                        // A value of false deletes a folder by its name; true, in the branch
                        // below, deletes a saved page whose file name is the name plus ".url".
                        favorite.ManageCollect(((sObj)sObjClickItem).name, Boolean.Parse(((sObj)sObjClickItem).value));
                    }
                    else //删除网页
                    {
                        favorite.ManageCollect(((sObj)sObjClickItem).name + ".url", Boolean.Parse(((sObj)sObjClickItem).value));
                    }
                    // tsmi is the menu entry that was clicked. A top-level entry is removed from
                    // cmsCollect itself, a nested one from its parent's drop-down.
                    currentItem = tsmi;
                    tsmi.HideDropDown(); // an open sub-menu left without its item fails when Mono repaints it
                    if (currentItem.OwnerItem == null)
                    {
                        this.cmsCollect.Items.Remove(tsmi);
                    }
                    else
                    {
                        ((ToolStripMenuItem)currentItem.OwnerItem).DropDownItems.Remove(tsmi);
                    }
                    // The remaining top-level items are passed to menuItemManual after the
                    // removal.
                    menuItemManual(cmsCollect.Items);
                }
            }
            catch (Exception)
            {
            }
        }
    
        /// <summary>
        /// 检索主线程：关键词、时间段交给所选类别的下载类，再按搜索引擎下载（与MrcMain共用OperateEngine.DownLoad）
        /// </summary>
        public void work()
        {
            sSubThread sSubThreadEc = new sSubThread();
            string[] aryKeyWords = keyWord.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            //搜索引擎组：新闻1，博客2，论坛3，广播4
            sSubThreadEc.engineName = (tabSelectIndex + 1).ToString();
            sSubThreadEc.keyWords = keyWord;
            sSubThreadEc.beginDt = DateTime.Parse(begin_date);
            sSubThreadEc.endDt = DateTime.Parse(end_date);
            sSubThreadEc.iRadioLen = iRadioLen;
            switch (tabSelectIndex)
            {
                case 1://博客
                    blogWebDownload.btnFinish = btnFinish;
                    BlogWebDownLoad.aryKeyWords = aryKeyWords;
                    sSubThreadEc.initThread = blogWebDownload.InitThread;
                    sSubThreadEc.startWork = blogWebDownload.StartWork;
                    break;
                case 2://论坛
                    bbsWebDownLoad.btnFinish = btnFinish;
                    BbsWebDownLoad.aryKeyWords = aryKeyWords;
                    sSubThreadEc.initThread = bbsWebDownLoad.InitThread;
                    sSubThreadEc.startWork = bbsWebDownLoad.StartWork;
                    break;
                case 3://广播
                    radioWebDownLoad.btnFinish = btnFinish;
                    RadioWebDownLoad.aryKeyWords = aryKeyWords;
                    sSubThreadEc.initThread = radioWebDownLoad.InitThread;
                    sSubThreadEc.startWork = radioWebDownLoad.StartWork;
                    break;
                case 4://股票：没有检索源，结果为空
                    aryWebPage = new ArrayList();
                    btnFinish.PerformClick();
                    return;
                default://网络媒体
                    webDownload.btnFinish = btnFinish;
                    WebDownLoad.aryKeyWords = aryKeyWords;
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
            OperateEngine.DownLoad((ValueType)sSubThreadEc);
        }

        /// <summary>
        /// 更新新闻表格
        /// </summary>
        private void UpdateNewsView(int intPage)
        {
            MrcMain.UpdateNewsView(dgvNews, aryWebPage, intPage, listViewCount, GetWellOrBad);
        }

        /// <summary>
        /// 更新博客、论坛、广播表格：第intPage页，行的Tag为其在aryWebPage中的下标
        /// </summary>
        private void UpdateOtherNewsView(int intPage)
        {
            WebPage page = null;
            int rowIndex;
            dgvOther.Rows.Clear();
            for (int i = intPage * listViewCount; i < aryWebPage.Count && i < (intPage + 1) * listViewCount; i++)
            {
                page = (WebPage)aryWebPage[i];
                rowIndex = dgvOther.Rows.Add(page.GetIsChecked(), page.name, page.source, page.pubDate, GetWellOrBad(page.GetWellOrBad()), i);
                dgvOther.Rows[rowIndex].Tag = i;
            }
        }

        /// <summary>
        /// 显示收藏夹
        /// </summary>
        private void DisFavorite(ToolStripMenuItem parent, string path, bool top)
        {
            System.IO.Directory.CreateDirectory(path);
            MrcMain.AddFavoriteItems(top ? cmsCollect.Items : parent.DropDownItems, path, cmsCollect_MouseDown, null);
        }
}
}
