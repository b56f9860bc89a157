/*
 * Refreshes the main window after a search: for the selected source tab it takes that source's
 * article list and sentiment counts, sorts them, and fills the daily-count, sentiment-share and
 * sentiment-total charts and the result list. The chart methods share form fields. updateChart
 * sets tempBeginDt, endDt and intCount, and the pie and column charts then put these into their
 * titles, so updateChart runs before them wherever it is used. UpdateData holds mtx while it works
 * and mails any exception through EMail.SendEMail rather than stopping. The rest selects or
 * deselects listed items in the grid and list views, and exports them to Excel on a background
 * worker after login and membership checks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Diagnostics;

namespace NortaZa
{
	/// <summary>
	/// MrcMain 的摘要说明。
	/// </summary>
	public partial class MrcMain : System.Windows.Forms.Form
	{
		#region 定义搜索数据函数
		/// <summary>
		/// 更新文章数据表格
		/// </summary>
		private void UpdateData()
		{           
			// One comparer instance is reused by every tab's Sort call below; the news case's own
			// comment describes its order as date-descending.
			IComparer myComparer = new ReverserClass(); //排列
            
			try
			{
				// Blocks until mtx is free, so only one caller rebuilds aryWebPage, the counts and
				// the charts at a time; the finally block releases it on every exit path,
				// including the early return for an empty result.
				mtx.WaitOne(); //同步处理
				CommonData.intSameCount = 0; // counted on the news path only, subtracted below on every tab
			
				// Tab indexes used here: 0 and 1 share the grid path, 2 and 3 the list-view path,
				// 4 is radio, 5 and 6 share the film/TV path, and 7 is microblog; any other index
				// skips the switch and goes straight to resetting the controls.
				switch(tbcSearch.SelectedIndex)
				{                     
					case 0: //新闻
					case 1: //搜索
                        // aryWebPage is replaced with the downloader's list, and intWell and
                        // intBad are read from static fields on the downloader type, so these
                        // counts describe the whole result rather than one page.
                        aryWebPage = webDownload.GetHrefList();//获取文章数组
                         intWell=WebDownLoad.intWell;//获取正面情感词个数
                         intBad=WebDownLoad.intBad;//获取负面情感词个数

                        //正式环境加排除同类信息start
                         try
                         {
                             // Each step has its own try block, so a failed sort or
                             // duplicate-title pass is reported and the charts and list below are
                             // still built from whatever state aryWebPage is in.
                             aryWebPage.Sort(myComparer); //排列 日期降序
                             // FindSameTitle runs only on this path, after the sort; its work
                             // relates to CommonData.intSameCount, which is later subtracted when
                             // the page count is worked out.
                             SameTitle st = new SameTitle();//同类标题处理
                             foreach (WebPage w in aryWebPage) { w.SetMd5(SameTitle.GetTitleMd5(w.name)); w.SetStrId(""); }
                             st.FindSameTitle(aryWebPage, new ArrayList());
                         }
                         catch (Exception ex)
                         {
                             // The report is sent with the search keyword as its first argument
                             // and the exception message plus stack trace as its body; every catch
                             // in this file reports the same way.
                             EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                         }
                        //正式环境加排除同类信息end
                         chart1.Visible = true;

                         try
                         {
                             // updateChart must run before updateChartPie and UpdateChartColumn
                             // because it sets tempBeginDt and intCount, which those two put into
                             // their chart titles.
                             updateChart(); //统计一页数据
                         }
                         catch (Exception ex)
                         {
                             EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                         }

                         try
                         {
                             UpdateNewsView(0); //更新内容页面 
                         }
                         catch (Exception ex)
                         {
                             EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                         }

                         try
                         {
                             updateChartPie();//统计情感
                         }
                         catch (Exception ex)
                         {
                             EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                         }

                         try
                         {
                             UpdateChartColumn();//指标
                         }
                         catch (Exception ex)
                         {
                             EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                         }

                         // Switches the display tab control after all charts and the grid are
                         // filled.
                         tbcDis.SelectedIndex=4;
						break;
					// Blog and forum differ from news only in skipping the duplicate-title pass
					// and filling the list view through UpdateLvNews instead of the grid.
					case 2: //博客               						
						tbcDis.SelectedIndex=4;
                        aryWebPage = blogWebDownload.GetHrefList();//获取文章数组
                        intWell = BlogWebDownLoad.intWell;//获取正面情感词个数
                        intBad = BlogWebDownLoad.intBad;//获取负面情感词个数
                        try
                        {
                            aryWebPage.Sort(myComparer);//先排列
                            
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
                       
                        chart1.Visible = true;

                        try
                        {
                            updateChart(); //统计一页数据
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
                        

                        try
                        {
                            updateChartPie(); //统计情感 
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
                        

						try
                        {
                            UpdateChartColumn();//指标 
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
						
                        try
                        {
                            UpdateLvNews(0); //更新内容页面 
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
						
						break;
					case 3: //论坛
						tbcDis.SelectedIndex=4;
						aryWebPage = bbsWebDownLoad.GetHrefList();//获取文章数组
						intWell=BbsWebDownLoad.intWell;//获取正面情感词个数
						intBad=BbsWebDownLoad.intBad;//获取负面情感词个数
						
                        try
                        {
                            // The forum branch of updateChart depends on this sort having run
                            // first, because it takes the newest date from the front of the list.
                            aryWebPage.Sort(myComparer);//先排列
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }

						chart1.Visible = true;

                        try
                        {
                            updateChart(); //统计一页数据
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");   
                        }
						
                        try
                        {
                            updateChartPie(); //统计情感 
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }

                        try
                        {
                            UpdateChartColumn();//指标 
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
						
						try
                        {
                            UpdateLvNews(0);//更新内容页面 
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
						
						break;
					// Radio does not call updateChart, so the pie and column charts set intCount
					// to the full list size themselves when tab 4 is selected.
					case 4: //广播
                        aryWebPage =  radioWebDownLoad.GetHrefList();//获取文章数组
						intWell=RadioWebDownLoad.intWell;//获取正面情感词个数
						intBad=RadioWebDownLoad.intBad;//获取负面情感词个数
						
                        try
                        {
                            // A sort failure here is ignored without a report, unlike the other
                            // tabs.
                            aryWebPage.Sort(myComparer);//先排列
                        }
                        catch (Exception)
                        {
                        }
						
						// Entries with no date are kept in a separate static list and appended
						// after the sort, so undated radio items always come last in the list.
						ArrayList aryNoDate= RadioWebDownLoad.aryNoDate;
						for(int i=0;i<aryNoDate.Count;i++)
						{
							aryWebPage.Insert(aryWebPage.Count, aryNoDate[i]);
						}
                        
                        // The daily-count chart is hidden for radio, and the sentiment pie is
                        // shown in its place.
                        chart1.Visible = false;
                        chart2.Visible = true;
                        chart2.Refresh();
                        wbRadio.Visible = false;
                        // The radio display browser loads a local page under
                        // CommonData.filePathName, while wbRadio is hidden.
                        wbRadioDis.Navigate(CommonData.filePathName+"/pic/pic.html");                     

						try
						{
							UpdateLvRadio(0);//更新列表
						}
						catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
						
                        try
                        {
                            updateChartPie(); //统计情感  
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }

                        try
                        {
                            UpdateChartColumn();//指标
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
						
						break;
					case 6: //电影
					case 5: //电视
                             
						// Only the list is replaced here; intWell and intBad are not read, so the
						// pie and column charts use whatever values those fields already hold.
						aryWebPage =  filmTvWebDownLoad.GetHrefList();//获取文章数组
                        chart1.Visible = false;
                        chart2.Visible = true;
                        chart2.Refresh();
                         
						try
                        {
                            updateChartPie(); //统计情感  
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }

                        try
                        {
                            UpdateChartColumn();//指标
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
						
                        try
                        {
                            // Called with no page argument; the film list pages through the
                            // listViewIndex field instead.
                            lvFilm.Items.Clear();
                            UpdateLvFilm();//更新列表
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }

						break;
					case 7: //微博
                        aryWebPage = weiboWebDownLoad.GetHrefList();//获取文章数组
						intWell = WeiboWebDownLoad.intWell; //正面情感词
						intBad = WeiboWebDownLoad.intBad; //负面情感词

                        try
                        {
                            // The microblog tab follows the same order as news: sort, daily
                            // counts, pie, column, then the list.
                            aryWebPage.Sort(myComparer);//先排列 按时间降序
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }

                        chart1.Visible = true;
                        try
                        {
                            updateChart();
                        }
                        catch (Exception ex)
                        {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }

                        try
                        {
                            updateChartPie();
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");                        
                        }

                        try
                        {
                            UpdateChartColumn();
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }

                        try
                        {
                            UpdateLvWeibo(0); //更新列表
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
						
						tbcDis.SelectedIndex=4;
						break;
				}
                // Search controls are re-enabled and the progress UI and all three timers are
                // stopped whether or not any data came back.
                btnSearch.Enabled = true;
                txtKeyWord.Enabled = true;
                this.labAdvance.Enabled = true;


                progressBar1.Visible = false;
                this.panelPause.Visible = false;                
                timer1.Enabled = false;     
                timer2.Enabled = false;
                timer3.Enabled = false;
                
                // This check runs after the charts and lists were already rebuilt, so an empty
                // result still clears and redraws them before the message box appears.
                if (aryWebPage.Count == 0)
                {
                    MessageBox.Show("所选时间无数据下载!");
                    return;
                }
                else
                {
                    // Ceiling division of the non-duplicate count by page size: with 45 articles,
                    // 5 duplicates and listViewCount 20, 40 divides evenly to 2 pages, while 41
                    // gives 2 with a remainder and so 3 pages.
                    pageCount = aryWebPage.Count - CommonData.intSameCount;
                    if (pageCount % listViewCount == 0)
                        pageCount = pageCount / listViewCount;
                    else
                        pageCount = (pageCount / listViewCount) + 1;
                    // The total shown counts every entry, duplicates included, while the page
                    // count above leaves them out.
                    labCount.Text = "总共搜索到" + aryWebPage.Count + "条数据";
                    labPage.Text = "总共" + pageCount + "页;当前第" + (pageIndex + 1) + "页";

                    HttpWebData wx = new HttpWebData();
                }
				
			}
			catch (Exception ex)
			{
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
			}
			finally
			{
				// Runs after the early return for an empty result too, so mtx is always released.
				mtx.ReleaseMutex(); //释放 Mutex 
			}
            timer2.Enabled = false;
		}

        /// <summary>
        /// 定义判断日期间隔函数
        /// </summary>
        /// <param name="asStartDate">较小日期</param>
        /// <param name="asEndDate">较大日期</param>
        /// <returns>间隔整(秒)</returns>
        private   int   Date_Compare(String   asStartDate,String   asEndDate)
        { 
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // read; nothing here catches that.
            DateTime     startDate   =  DateTime.Parse(asStartDate);
            DateTime endDate = DateTime.Parse(asEndDate);
            TimeSpan ts   = endDate   -   startDate; 
            // Whole seconds from start to end: an end 90.7 seconds after the start returns 90,
            // because the cast truncates toward zero, and an end before the start gives a negative
            // value.
            return (int)(ts.TotalMilliseconds/1000); 
        }
        
        /// <summary>
		/// 更新chart指标格式
		/// </summary>
		private void UpdateChartColumn()
		{
			// This local SortedList hides the form's sl field, so the daily counts used by
			// updateChart are left untouched.
			SortedList sl = null; //用于排序
			
			try
			{
                // For radio, updateChart never set intCount, so the title total is taken straight
                // from the list size.
                if (tbcSearch.SelectedIndex == 4) {
                    intCount = aryWebPage.Count;
                }
				
				sl = new SortedList();
			
				chart3.Titles.Clear();
			
				if(sl != null)
				{
					sl.Clear();
				}
			

				// SortedList orders its keys with its default comparer, so the three columns
				// appear in key order rather than in the order they are added.
				sl.Add("正面", intWell);
				sl.Add("负面", intBad);
				// Neutral is what remains after the positive and negative counts: with 10
				// articles, 3 positive and 2 negative, the columns are 3, 2 and 5.
				sl.Add("中性", aryWebPage.Count - intWell - intBad);

				chart3.Series["Series1"].Points.Clear();
                
				for(int i=0;i<sl.Count;i++)
				{
					// Each key becomes the X category and its count the Y value of one column.
					chart3.Series["Series1"].Points.AddXY(sl.GetKey(i), new object[] {sl.GetByIndex(i)});
				}

				chart3.Series["Series1"].ChartType =System.Windows.Forms.DataVisualization.Charting.SeriesChartType .Column;
                // PointWidth is a custom series attribute; 0.5 makes each column half as wide as
                // its category slot.
                chart3.Series["Series1"]["PointWidth"] = "0.5";
                chart3.Series["Series1"].IsValueShownAsLabel = true;
				chart3.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = false;
				
				// The title uses tempBeginDt, the start of the range saved by updateChart, because
				// updateChart moves beginDt itself past endDt.
				chart3.Titles.Add(tempKeyWord+" "+ tempBeginDt+ " 至 "+endDt+" 总计: "+intCount).ToString();
				chart3.Refresh();
				chart3.Update();
			}
			catch (Exception ex)
			{
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
			}
		}

		/// <summary>
		/// 更新chart情感
		/// </summary>
		private void updateChartPie() //统计情感
		{
            int i;
            try  
            {
                // Radio never runs updateChart, so the total in the title comes from the list size
                // here.
                if (tbcSearch.SelectedIndex == 4)
                {
                    intCount = aryWebPage.Count;
                }

                chart2.Titles.Clear();
                // lWellOrBad is a form field that is reused between searches, so it is emptied
                // before the new shares are added.
                if (lWellOrBad != null)
                {
                    lWellOrBad.Clear();
                }
                // Each share is a fraction rounded to four places: with 10 articles, 3 positive
                // and 2 negative, the shares are 0.3, 0.2 and 0.5, shown as 30.00%, 20.00% and
                // 50.00% by the label format below.
                double positiveShare = Math.Round((double)intWell / aryWebPage.Count, 4);
                double negativeShare = Math.Round((double)intBad / aryWebPage.Count, 4);
                double neutralShare = Math.Round((double)(aryWebPage.Count - intWell - intBad) / aryWebPage.Count, 4);
                // Zero shares are left out so the pie has no empty slices; with an empty list and
                // both counts at zero every ratio is 0/0, which is NaN for doubles, fails each > 0
                // test and adds nothing.
                if (positiveShare > 0)
                    lWellOrBad.Add("正面", positiveShare);
                if (negativeShare > 0)
                    lWellOrBad.Add("负面", negativeShare);
                if (neutralShare > 0)
                    lWellOrBad.Add("中性", neutralShare);

                chart2.Series["Series1"].Points.Clear();
                // "0.00%" multiplies the fraction by 100 for display, so 0.3 is labelled 30.00%.
                chart2.Series["Series1"].LabelFormat = "0.00%";
                for (i = 0; i < lWellOrBad.Count; i++)
                {
                    chart2.Series["Series1"].Points.AddXY(lWellOrBad.GetKey(i), new object[] { lWellOrBad.GetByIndex(i) });
                }

                chart2.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
                chart2.Series["Series1"]["PointWidth"] = "0.8";
                chart2.Series["Series1"].IsValueShownAsLabel = true;
                chart2.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = false;
                
                chart2.Titles.Add(tempKeyWord+" "+ tempBeginDt +" 至 "+ endDt +" 总计: "+ intCount).ToString();
                chart2.Refresh();
                chart2.Update();
            }
            catch (Exception ex) {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
            }

		}
       
		/// <summary>
		/// 更新文章数据表格(统计 chart)
		/// </summary>
		private void updateChart()
		{                    		
            string pubTime = "";
            string date="",temp_month, temp_day;
            DateTime dt=DateTime.Now;
            int i, j;
            WebPage wp = null;
            sl = new SortedList();
            intCount = 0;
            pubTime = "";
            temp_month = "";
            temp_day = "";
            dt = DateTime.Now;
            // The forum tab fixes its own range: it takes the first non-empty pubDate in list
            // order, the newest after the descending sort in UpdateData, and ends the range there.
            if (tbcSearch.SelectedIndex == 3) //如果为论坛，取出论坛最大日期
            {
                j = 0;
                for (; j < aryWebPage.Count; j++)
                {
                    wp = (WebPage)aryWebPage[j];
                    pubTime = wp.pubDate;
                    if (pubTime != "" && !pubTime.Equals(""))
                    {
                        try
                        {
                            dt = DateTime.Parse(pubTime);
                            this.endDt = dt;
                            // The range runs from one month before endDt plus one day up to endDt:
                            // an end on day 15 of a month gives a begin on day 16 of the month
                            // before.
                            this.beginDt = this.endDt.AddMonths(-1).AddDays(1);
                        }
                        catch (Exception ex) {
                            EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                        }
                        // The loop stops at the first dated entry even if its parse failed; in
                        // that case the range keeps the values it had before.
                        break;
                    }
                }
            }

            // The start is saved before the loop below moves beginDt forward; the in-range filter
            // and all three titles use this saved value.
            tempBeginDt = beginDt;
            // Seeds one zero count per calendar day from beginDt to endDt, both inclusive, so days
            // with no articles still get a column; after the loop the beginDt field lies one day
            // past endDt.
            while (endDt.CompareTo(this.beginDt) >= 0)
            {
                // Single-digit months and days get a leading zero, so every key has the yyyy-MM-dd
                // form, sorts December before the January after it, and matches the keys built
                // for articles below.
                if (beginDt.Month < 10)
                    temp_month = "0" + beginDt.Month;
                else
                    temp_month = beginDt.Month.ToString();
                if (beginDt.Day < 10)
                    temp_day = "0" + beginDt.Day;
                else
                    temp_day = beginDt.Day.ToString();
                // Existing keys are left alone, so a day already present in sl keeps the count it
                // already holds.
                if (!sl.ContainsKey(beginDt.Year + "-" + temp_month + "-" + temp_day))
                {
                    sl.Add(beginDt.Year + "-" + temp_month + "-" + temp_day, 0);
                }
                beginDt = beginDt.AddDays(1);
            }
            // Each article is counted separately; a bad pubDate is reported and skipped without
            // stopping the tally.
            for (i = 0; i < aryWebPage.Count; i++)
            {
                try
                {
                    wp = (WebPage)aryWebPage[i];
                    pubTime = wp.pubDate;
                    if (pubTime != "" && !pubTime.Equals(""))
                    {
                        dt = DateTime.Parse(pubTime);
                        // The bounds are inclusive at both ends and compare full DateTime values,
                        // time of day included.
                        if (DateTime.Compare(dt, tempBeginDt) >= 0 && DateTime.Compare(dt, this.endDt) <= 0)
                        {
                                if (dt.Month < 10)
                                {
                                    temp_month = "0" + dt.Month;
                                }
                                else
                                {
                                    temp_month = dt.Month.ToString();
                                }
                                if (dt.Day < 10)
                                {
                                    temp_day = "0" + dt.Day;
                                }
                                else
                                {
                                    temp_day = dt.Day.ToString();
                                }
                                date = dt.Year + "-" + temp_month + "-" + temp_day;
                                if (sl.ContainsKey(date))
                                {
                                    // The stored count is boxed, so it is read back through
                                    // ToString and int.Parse before being incremented.
                                    sl[date] = int.Parse(sl[date].ToString()) + 1;
                                }
                                else
                                {
                                    sl[date] = 0;
                                }
                                // intCount is incremented only for articles inside the range, so
                                // it totals the dated, in-range articles.
                                intCount += 1;
                        }
                    }
                }
                catch (Exception ex1)
                {
                    EMail.SendEMail(keyWord, ex1.Message + ex1.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
                    continue;
                }
            }
            
            // For search and microblog the total in the titles is the full list size instead,
            // dated or not.
            if (tbcSearch.SelectedIndex == 1 || tbcSearch.SelectedIndex == 7)  //搜索和微博数目统计文章就是计数
            {
                this.intCount = aryWebPage.Count;
            }

            try
            {
                // One column per key of sl, in the order sl returns them by index, labelled with
                // the key's MM-dd.
                chart1.Series["Series1"].Points.Clear();
                for (i = 0; i < sl.Count; i++)
                {
                    chart1.Series["Series1"].Points.AddXY(sl.GetKey(i).ToString().Substring(5), new object[] { sl.GetByIndex(i) });
                }
                chart1.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                chart1.Series["Series1"]["PointWidth"] = "0.8";
                chart1.Series["Series1"].IsValueShownAsLabel = true;
                chart1.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = false;
                //以下两句取消背景灰色条纹
                chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
                chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;
                chart1.ChartAreas["ChartArea1"].AxisX.IsLabelAutoFit = true;
                chart1.ChartAreas["ChartArea1"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont;

                chart1.ChartAreas["ChartArea1"].AxisX.ScrollBar.IsPositionedInside = false;
                // An X-axis label appears only on every fourth day, so a month-long range stays
                // readable.
                chart1.ChartAreas["ChartArea1"].AxisX.Interval= 4;
                chart1.ChartAreas["ChartArea1"].AxisX.IsMarginVisible = false;
                chart1.ChartAreas["ChartArea1"].AxisX.IsMarksNextToAxis = false;

                chart1.Titles.Clear();
                chart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Bold);
                chart1.Titles.Add(tempKeyWord+" "+ tempBeginDt + " 至 " + endDt + " 总计: " + intCount).ToString();
                chart1.Update();


                // The pie and column charts get the same title here; updateChartPie and
                // UpdateChartColumn clear and re-add it when they run afterwards.
                chart2.Titles.Clear();
                chart2.Titles.Add(tempKeyWord+" "+ tempBeginDt + " 至 " + endDt + " 总计: " + intCount).ToString();
                chart2.Update();


                chart3.Titles.Clear();
                chart3.Titles.Add(tempKeyWord+" "+ tempBeginDt + " 至 " + endDt + " 总计: " + intCount).ToString();
                chart3.Update();
            }
            catch (Exception ex) {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "error.report@mail.example", "error.report@mail.example", "error.report@mail.example", "YOUR_SMTP_PASSWORD");
            }

		}
		/// <summary>
		/// 将 wellOrBad 的值转化为正面、负面和中性中的一个值		
		/// </summary>
		/// <param name="wellOrBad">数据表zt字段被读出后的值</param>
		/// <returns></returns>
		private string GetWellOrBad(int wellOrBad)
		{
			string stateTemp=null; //定义一个string类型的变量，用于输出
			stateTemp="";
			// 0 maps to positive, 1 to negative, and every other value, negatives included, to
			// neutral.
			switch(wellOrBad) //switch语句
			{
				case 0:
					stateTemp="正面";
					break;
				case 1:
					stateTemp="负面";
					break;
				default:
					stateTemp="中性";
					break;	
			}
			return stateTemp;
		}
				
		/// <summary>
		///更新底部ListView控件
		/// </summary>
		private void UpdateLvFilm()
		{
			string[] columns;
			WebPage wp;
			
			int i;
			System.Windows.Forms.ListViewItem[] items;
            System.Windows.Forms.ListViewItem item;

			string updateDate=null;
			columns=null;
			updateDate="";
			item=null;

            // Adds at most listViewCount rows to lvFilm and clears nothing first, so the caller
            // must empty the list if it wants only the new page.
            for (i = 0; i < listViewCount; i++)
			{
                // listViewIndex is incremented before use, so across calls it holds the position
                // of the last row added, and each call continues from the next entry.
                listViewIndex = listViewIndex+1;

                // Stops at the end of the list; when aryWebPage is empty no row is added.
                if (listViewIndex >= aryWebPage.Count)
					break;
                if (listViewIndex < 0)
					break;
				wp=(WebPage)aryWebPage[listViewIndex];
				updateDate=wp.pubDate;
				// Column order in each row: name, source, author, HTML content, then publication
				// date.
				columns=new string[5];
				columns[0]=wp.name;
				columns[1]=wp.source;
				columns[2]=wp.GetAuthor();
				columns[3]=wp.GetHtmlContent();
				columns[4]=updateDate;
				item=new System.Windows.Forms.ListViewItem(columns,-1);
				items= new System.Windows.Forms.ListViewItem[]{item};
				
				this.lvFilm.Items.AddRange(items);
			} 
			
			this.lvFilm.Update();
		}
		#endregion

        #region 导出时更新当前进度条
        /// <summary>
        /// wordOrExcel picks the exporter; pExcel_Click sets it to false before starting the
        /// worker, so that path always runs ExportExcel.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            pExcel.Enabled = false;
            pWord.Enabled = false;
            btnCancel.Visible = true;
            // The isExit flags are reset before each export.
            SaveWordPoi.isExit = false;
            SaveExcelPoi.isExit = false;
            if (wordOrExcel == true)
                ExportWord();
            else
                ExportExcel(); 
            // Cancellation is requested only after the export call has returned.
            backgroundWorker1.CancelAsync();
            
        }
        private void lvNews_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Lets the list view draw each item and subitem in the standard way while owner
            // drawing is turned on.
            e.DrawDefault = true;
        }


        private void lvNews_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        #endregion
        #region 选择的事件处理
        //全选
        private void cbSelectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // The three checkboxes act as one choice: checking one unchecks the other two, and
            // unchecking does nothing because each handler acts only when its box is checked.
            if (this.cbSelectAll.Checked)
            {
                cbCancelAll.Checked = false;
                cbReverseSelect.Checked = false;
                optionSelect(1);
            }
        }
        //反选
        private void cbReverseSelect_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.cbReverseSelect.Checked)
            {
                cbCancelAll.Checked = false;
                cbSelectAll.Checked = false;

                // Unchecking the other boxes above raises their handlers too, but their Checked
                // guards keep those calls from doing anything.
                optionSelect(2);
            }
        }
        //取消
        private void cbCancelAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.cbCancelAll.Checked)
            {
                cbSelectAll.Checked = false;
                cbReverseSelect.Checked = false;
                optionSelect(0);
            }
        }
        /// <summary>
        /// action 0 clears, 1 selects all and 2 inverts the check marks on the current page,
        /// updating both the on-screen control and each WebPage's own checked flag.
        /// </summary>
        private void optionSelect(int action)
        {
            int i;
            ListView lv=null;
            int tabIndex = tbcSearch.SelectedIndex;
            // Shifting by 2 maps tabs 2 and 3 to lvNews, 4 to lvRadio, 5 and 6 to lvFilm and 7 to
            // lvWeibo; tabs 0 and 1 match no case and use the grid below.
            switch (tabIndex-2)
            {
                case 0: //博客
                case 1: //论坛
                    lv = lvNews;
                    break;
                case 2: //广播文件
                    lv = lvRadio;
                    break;
                case 3: //电视
                case 4: //电影
                    lv = lvFilm;
                    break;
                case 5: //微博
                    lv = lvWeibo;
                    break;
            }
            // Each grid row's Tag holds the row's index into aryWebPage, and column 0 holds its
            // checkbox.
            if (tbcSearch.SelectedIndex == 0 || tbcSearch.SelectedIndex == 1) //新闻搜索
            {
                for (i = 0; i < dgvNews.RowCount; i++)
                {
                    switch (action)
                    {
                         case 0: //取消
                            dgvNews.Rows[i].Cells[0].Value = false;
                            ((WebPage)aryWebPage[int.Parse(dgvNews.Rows[i].Tag.ToString())]).SetIsChecked(false);
                            break;
                         case 1://全选
                            dgvNews.Rows[i].Cells[0].Value = true;
                            ((WebPage)aryWebPage[int.Parse(dgvNews.Rows[i].Tag.ToString())]).SetIsChecked(true);
                            break;
                         case 2://反选
                            // EditedFormattedValue gives the checkbox state currently shown,
                            // including an edit that has not been committed yet, so the inverse is
                            // taken from what the user sees.
                            dgvNews.Rows[i].Cells[0].Value = !(bool)dgvNews.Rows[i].Cells[0].EditedFormattedValue;
                            if (((WebPage)aryWebPage[int.Parse(dgvNews.Rows[i].Tag.ToString())]).GetIsChecked())
                                ((WebPage)aryWebPage[int.Parse(dgvNews.Rows[i].Tag.ToString())]).SetIsChecked(false);
                            else
                                ((WebPage)aryWebPage[int.Parse(dgvNews.Rows[i].Tag.ToString())]).SetIsChecked(true);
                            break;   
                    }
                }
            }
            else
            {
                // For list views, item i is matched to the WebPage at index pageIndex * listViewCount + i.
                for (i = 0; i < lv.Items.Count; i++)
                {
                    switch (action)
                    {
                        case 0: //取消
                            lv.Items[i].Checked = false;
                            ((WebPage)aryWebPage[pageIndex * listViewCount + i]).SetIsChecked(false);
                            break;
                        case 1://全选
                            lv.Items[i].Checked = true;
                            ((WebPage)aryWebPage[pageIndex * listViewCount + i]).SetIsChecked(true);
                            break;
                        case 2://反选
                            lv.Items[i].Checked = !lv.Items[i].Checked;
                            if (((WebPage)aryWebPage[pageIndex * listViewCount + i]).GetIsChecked())
                                ((WebPage)aryWebPage[pageIndex * listViewCount + i]).SetIsChecked(false);
                            else
                                ((WebPage)aryWebPage[pageIndex * listViewCount + i]).SetIsChecked(true);
                            
                            break;
                    }
                }
            }
        }
        #endregion

        #region 新建合并
        private void ExportExcel()
        {
            SaveExcelPoi excel = null;
            excel = new SaveExcelPoi();
            excel.btnFinish = btnCancel;
            // The export takes the keyword, target path, date range, full article list, the option
            // chosen in pExcel_Click and the current tab index.
            excel.CreateExcel(tempKeyWord,filePath, begin_date, end_date,aryWebPage, intExport,tbcSearch.SelectedIndex);
            progressBar1.Visible = false;
            // The export buttons that DoWork disabled are turned back on once the file is written.
            pExcel.Enabled = true;
            pWord.Enabled = true;
            labShowMessage.Text = "";
            backgroundWorker1.CancelAsync();
            btnCancel.Visible = false;
        
        }
       

        /// <summary>
        /// 输出报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pExcel_Click(object sender, System.EventArgs e)
        { 
            // Marks this export as Excel for backgroundWorker1_DoWork.
            wordOrExcel = false;

            // A userID of 0 or less means nobody is logged in; only the login is shown, and the
            // user must click again to export.
            if (userID <= 0)
            {
                LoginSub();
            }
            else
            {
                ExportOption eo = null; 

                if (userID > 0)//如果登录成功，默认当前登录用户为已登录用户                
                {
                    // Members of type "0" with intLimit 0 get no option dialog; intExport is set
                    // to 0 and the partial export goes ahead.
                    if (((sUser)user).mtype.Equals("0") && intLimit == 0)
                    {
                        MessageBox.Show("您现在只能导出部分数据,请升级为会员!");
                        intExport = 0;
                    }
                    else
                    {
                        eo = new ExportOption();
                        eo.ShowDialog();
                        // Cancelling the option dialog restores the export controls and returns
                        // before any file dialog appears.
                        if (eo.isCancel == false)
                        {
                            intExport = eo.intCheckOption;
                        }
                        else {
                            progressBar1.Visible = false;
                            pExcel.Enabled = true;
                            pWord.Enabled = true;
                            return;
                        }
                    }
                    saveFileDialog1.Filter = "Excel files (*.xls)|*.xls";
                    saveFileDialog1.FileName="";
                    // The dialog result is not checked; a cancelled dialog leaves FileName empty,
                    // which the test below catches.
                    saveFileDialog1.ShowDialog();

                    filePath = saveFileDialog1.FileName;
                    if (filePath == "" || filePath.Equals("") || filePath == string.Empty)
                    {
                        return;
                    }
                    progressBar1.Visible = true;
                    
                    labShowMessage.Text = "正在导出...";
                    // Starts backgroundWorker1_DoWork; BackgroundWorker throws
                    // InvalidOperationException if the worker is still busy with an earlier
                    // export.
                    backgroundWorker1.RunWorkerAsync();
                }
            }
        }
        #endregion

    }
}
