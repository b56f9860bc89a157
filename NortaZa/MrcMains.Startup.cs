/*
 * Drives the main monitoring form: start-up setup, launching a keyword search, switching between
 * result categories and between the statistics and list views, and exporting results.
 * MrcMains_Load records the startup path and sets the window style; InitArgs then resets fields,
 * creates one ManualResetEvent per worker thread, loads the site table, the page table and the
 * trusted sites from URLs under CommonData.sEngineHttp, and sets a default date range ending
 * today, while InitLimit reads limit, timeout and sleep from the server config. btnSearch_Click
 * checks the keyword and RunThread checks the dates before starting work on threadMain. Results in
 * aryWebPage, together with the filePath and intExport fields, feed the Word and Excel export
 * threads, and much shared state lives in the static CommonData class.
 */
using System;


using System.Collections;



using System.Threading;

using System.Windows.Forms;

using System.Drawing;



using System.Security.Cryptography;



using MyCryptoHelp;

using System.Diagnostics;







namespace NortaZa

{
    public partial class MrcMains : System.Windows.Forms.Form

    {

        #region 初始化该类型的所有字段。

        /// <summary>

        /// 初始化该类型的所有字段。

        /// </summary>

        public void InitArgs()

        {

            // Resets the form's working state to defaults. It touches tbcTongji, the grids and the
            // panels, so it must run after the designer controls exist. It sets
            // CommonData.bLoadComplete last, so a true flag means every collection, event and
            // default date below is in place. The list view starts on tab page 1 and the category
            // on 0.
            this.listViewCount = 10;

            // Upper bound, in whole days, that RunThread allows between the start and end dates.
            this.dateCount = 30;

            // intColumnIndex is compared with tabSelectIndex to decide whether the loaded results
            // belong to the category being shown; both start at 0.
            this.intColumnIndex = 0;

            tbcTongji.SelectedIndex = 1;

            tabSelectIndex = 0; //默认为新闻

            doubleOut = 20.0;

            dateTimeOut = DateTime.Now;

            // These lists start empty rather than null, so the Count checks in the export and view
            // handlers work before any search has run.
            aryDomain = new ArrayList();

            aryWebPage = new ArrayList();

            arySameIndex = new ArrayList();

            aryCheckIndex = new ArrayList();

            arySelect = new ArrayList();

            sObjClickItem = new sObj(); //点击链接结构体值初值化



            //监控类型全局变量初始化

            mtx = new Mutex();

            htPageIndex = new Hashtable();

            CommonData.sDownLoadConfig = new Stack();



            lWellOrBad = new SortedList();

            sl = new SortedList();

            //获取该对象的绝对大小并赋值给屏幕的宽与高

            Rectangle rect = Screen.PrimaryScreen.Bounds;

            int screenWidth = rect.Width;

            int screenHeight = rect.Height;



            labdgvNew.BringToFront();

            pBarSearch.BringToFront();

            panelPause.BringToFront();

            panelPage.HorizontalScroll.Visible = false;

            panelPage.VerticalScroll.Visible = false;



            // One event per worker thread, indexed 0 to CommonData.threadCount - 1. Each is
            // created unsignalled (false), so a thread waiting on it blocks until the event is
            // set.
            CommonData.mreEvents = new ManualResetEvent[CommonData.threadCount];

            // On screens up to 1024 pixels wide the form fills the screen width; wider screens get
            // a fixed 1088-pixel form.
            if (screenWidth <= 1024)

            {

                this.Width = screenWidth;

            }

            else

            {

                this.Width = 1088;

            }

            #region 线程等待

            for (int i = 0; i < CommonData.threadCount; i++)

            {

                CommonData.mreEvents[i] = new ManualResetEvent(false);

            }

            #endregion

            InitLimit();

            #region 初始化坏的站点集合

            // Fills CommonData.ht from the encrypted site file; a failure there is mailed and does
            // not stop the rest of initialisation.
            WellOrBadLoad();

            #endregion



            #region 初始化页面集

            // htPage is passed by ref because InitPage replaces the whole table with the one read
            // from page.xml.
            InitPage(ref this.htPage);

            #endregion



            #region 初始化最可信站点

            InitMost();

            #endregion

            #region 设置时间控件初始值

            //搜索页面进入时的初试时间。当前时间减去一个月,从零时开始

            DateTime now = DateTime.Now;

            // Default start date is today's midnight, back one calendar month, plus one day. On 15
            // March this gives 16 February 00:00. On 31 March, AddMonths(-1) clamps to the last
            // day of February, and the extra day gives 1 March.
            DateTime today = DateTime.Parse(now.ToShortDateString());

            DateTime monthAgo = today.AddMonths(-1);

            DateTime defaultBegin = monthAgo.AddDays(1);

            // Stored as a string in the current culture's format and parsed back with
            // DateTime.Parse in RunThread and lab_Click, so both sides rely on the same culture.
            this.begin_date = defaultBegin.ToString();

            // The end date covers the whole current day, up to 23:59:59.
            this.end_date = DateTime.Now.ToShortDateString() + " 23:59:59";

            #endregion

            //点击链接菜单后的停止标志

            stopFlag = false;

            #region 设置列宽

            // Sets the grid column widths for the layout that is not maximised.
            this.maxForm(false);

            #endregion

            CommonData.bLoadComplete = true; //加载完毕

        }



        #endregion

        #region 初始化该类型的用户等级值。

        /// <summary>

        /// 初始化该类型的用户等级值。

        /// </summary>

        public void InitLimit()

        {

            // Downloads config.txt from CommonData.sHttp and reads the limit, timeout and sleep
            // properties from it. An empty limit becomes 1 and an empty sleep becomes 100. Any
            // other value must be a valid integer, or int.Parse throws, and nothing here catches
            // it. timeout is kept as the raw string.
            string propertyValue = null;

            string configText = null;

            HttpWeb httpWeb = null;

            httpWeb = new HttpWeb();

            propertyValue = "";

            configText = httpWeb.GetPostStr(

                CommonData.sHttp + "fenreza//config//config.txt", "");

            propertyValue = new ReadWriteTxt().GetPropertiesText(configText, "limit");
            timeOut = new ReadWriteTxt().GetPropertiesText(configText, "timeout");

            string strUserLimit;

            if (propertyValue == "")

            {

                strUserLimit = "1";

            }

            else

            {

                strUserLimit = propertyValue;

            }

            intLimit =int.Parse(strUserLimit);

            propertyValue = new ReadWriteTxt().GetPropertiesText(configText, "sleep");

            string strSleep;

            if (propertyValue == "")

            {

                strSleep = "100";

            }

            else

            {

                strSleep = propertyValue;

            }

            // Stored in the static CommonData so it is shared with all other code that reads
            // CommonData.sleep.
            CommonData.sleep = int.Parse(strSleep);

        }



        #endregion

        #region 初始化可信站点

        /// <summary>

        /// 初始化可信站点

        /// </summary>

        public void InitMost()

        {

            // Reads the "most" entries of mostHref.xml into the shared CommonData.aryMost; the
            // cast requires ReadXmlLst to return an ArrayList.
            string xmlFile = null;

            ReadWriteXml readWriteXml = null;

            //初始化可信站点

            readWriteXml = new ReadWriteXml();

            xmlFile = CommonData.sEngineHttp + "fenreza/config/mostHref.xml";

            CommonData.aryMost = (ArrayList)(readWriteXml.ReadXmlLst(xmlFile, "most"));

        }



        #endregion

        #region 初始化监控页面

        /// <summary>

        /// 初始化监控页面

        /// </summary>

        /// <param name="htable"></param>

        public void InitPage(ref Hashtable htable)

        {

            // Builds a fresh table from page.xml; whatever table the caller passed in is
            // discarded, not merged.
            ReadWriteXml readWriteXml = null;

            readWriteXml = new ReadWriteXml();

            htable = readWriteXml.ReadXmlTable(

                CommonData.sEngineHttp + "fenreza/config/page.xml");

        }



        #endregion

        #region 比较两个日期相差多少秒。

        /// <summary>

        /// 比较两个日期相差多少秒。

        /// </summary>

        /// <param name="asStartDate">asStartDate</param>

        /// <param name="asEndDate">asEndDate</param>

        /// <returns>返回相差秒数</returns>

        public Int32 Date_Compare(string asStartDate, string asEndDate)

        {

            // Both strings are parsed with the current culture. The result is end minus start, so
            // it is negative when asEndDate is the earlier one.
            DateTime startDate = DateTime.Parse(asStartDate);

            DateTime endDate = DateTime.Parse(asEndDate);



            // Use the Subtract method and property of the TimeSpan returned

            // to get the difference between the two dates in seconds.

            TimeSpan timeDiff = endDate - startDate;

            // Whole seconds, truncated toward zero: 1500 ms gives 1 and -1500 ms gives -1. An
            // Int32 holds only about 68 years of seconds.
            return (Int32)(timeDiff.TotalMilliseconds / 1000);

        }



        #endregion

        #region 初始化好坏站点集合

        /// <summary>

        /// 初始化好坏站点集合

        /// </summary>

        public void WellOrBadLoad()

        {

            // Decrypts wellOrBad.dat, a path relative to the current working directory, into the
            // shared table CommonData.ht, writing the decrypted copy to test.decrypted.
            string TEST_PASSWORD;

            string PlainFileName;

            string EncryptedFileName;

            string DecryptedFileName;

            TEST_PASSWORD = "ENCRYPTION_PASSWORD_PLACEHOLDER";

            PlainFileName = "wellOrBad.txt";

            EncryptedFileName = "wellOrBad.dat";

            DecryptedFileName = "test.decrypted";



            // On any failure CommonData.ht keeps its previous value. The error is mailed with the
            // user's aname and the keyword in the subject, not shown on screen.
            try

            {

                //加载好坏站点

                CommonData.ht = CryptoHelp.DecryptFile(EncryptedFileName,

                    DecryptedFileName, TEST_PASSWORD);

            }

            catch (Exception exceptionWH)

            {

                EMail.SendEMail(((sUser)user).aname + "--" + keyWord, exceptionWH.Message + exceptionWH.StackTrace,

                        "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "SMTP_PASSWORD_PLACEHOLDER");

            }

        }



        #endregion

        //初始化菜单树



        public void InitTreeView(string fileName, System.Windows.Forms.TreeView theTreeView)

        {

            // Clears the tree first, so a failed load leaves it empty. The error is mailed rather
            // than shown, and btnAd_Click treats an empty tree as the cue to load it again.
            ReadWriteXml readWriteXml = null;



            theTreeView.Nodes.Clear();

            readWriteXml = new ReadWriteXml();

            try

            {

                readWriteXml.XMLToTree(CommonData.sEngineHttp + "fenreza/xml/"

                  + fileName, theTreeView);

            }

            catch (Exception exceptionWriteTV)

            {



                EMail.SendEMail(keyWord, exceptionWriteTV.Message + exceptionWriteTV.StackTrace,

    "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "SMTP_PASSWORD_PLACEHOLDER");

            }

        }



        #region 用于检索的工作线程

        /// <summary>

        /// 用于检索的工作线程

        /// </summary>

        public void RunThread()

        {

            // Does nothing unless userID is positive. It re-checks the keyword, then the date
            // order, then the span. On a rejected date range it re-enables the search controls and
            // hides the progress and pause panels before warning.
            HttpWebData searchHttp = null;

            ThreadStart threadStart = null;

            if (userID > 0)

            {

                searchHttp = new HttpWebData();



                keyWord = txtKeyWord.Text.Trim(); //取得准备查询的关键词

                if (keyWord == "" || keyWord.Equals("请输入关键词/股票代码/股票简称"))

                {

                    CYMessageBox.Show("关键词不能为空!", "提示",

                        CYMessageBox.CYButtons.OK,

                        CYMessageBox.CYIcon.warning);

                }

                else

                {

                    //比较开始日期与结束日期

                    this.beginDt = DateTime.Parse(this.begin_date);

                    this.endDt = DateTime.Parse(this.end_date);



                    System.TimeSpan beginSpan = new TimeSpan(this.beginDt.Ticks);

                    System.TimeSpan endSpan = new TimeSpan(this.endDt.Ticks);



                    // CompareTo > 0 means the start is later than the end; equal dates pass.
                    if (this.beginDt.CompareTo(this.endDt) > 0)

                    {

                        this.panelPause.Visible = false;

                        this.timerSearch.Enabled = false;

                        this.pBarSearch.Visible = false;

                        this.txtKeyWord.Enabled = true;

                        this.btnSearch.Enabled = true;

                        this.btnAd.Enabled = true;

                        CYMessageBox.Show("开始时间不能大于结束时间!", "提示", CYMessageBox.CYButtons.OK,

                            CYMessageBox.CYIcon.warning);

                    }

                    else

                    {

                        System.TimeSpan span = endSpan.Subtract(beginSpan);

                        // The span comes from exact tick counts. With the default times, 1 Jan
                        // 00:00 to 31 Jan 23:59:59 is 30 days 23:59:59, so Days is 30 and passes;
                        // 1 Jan to 1 Feb 23:59:59 gives 31 and is rejected.
                        if (span.Days > this.dateCount)

                        {

                            this.panelPause.Visible = false;

                            this.timerSearch.Enabled = false;

                            this.pBarSearch.Visible = false;

                            this.txtKeyWord.Enabled = true;

                            this.btnSearch.Enabled = true;

                            this.btnAd.Enabled = true;

                            CYMessageBox.Show("目前只提供" + this.dateCount + "天以内的数据!", "提示", CYMessageBox.CYButtons.OK,

                                CYMessageBox.CYIcon.warning);

                        }

                        else

                        {

                            // The favourite, export and mail buttons and the search inputs stay
                            // disabled while the search runs; lab_UnClick re-enables the export
                            // buttons.
                            this.pbFavorite.Enabled = false;

                            this.pbWord.Enabled = false;

                            this.pbExcel.Enabled = false;

                            this.pbEmail.Enabled = false;



                            panelPause.Visible = true;



                            this.pBarSearch.Visible = true;





                            panelOption.Enabled = false;

                            panelTitleContent.Enabled = false;

                            this.btnSearch.Enabled = false;

                            this.txtKeyWord.Enabled = false;





                            panelPages.Visible = false;

                            panelSelect.Visible = false;







                            cbAll.Checked = false;

                            cbUnAll.Checked = false;

                            cbClear.Checked = false;



                            this.btnAd.Enabled = false;



                            #region   开始线程，执行检索

                            this.labCountTime.Visible = true;

                            this.labDisplay.Visible = true;

                            this.labCountTime.Text = "";

                            this.labDisplay.Text = "";

                            //清空域名集合

                            aryDomain.Clear();

                            // Switches to the result table view, the same call that is made when
                            // advanced mode is off.
                            this.disTableOrAd(true);

                            #region  线程执行

                            tempKeyWord = keyWord;

                            intColumnIndex = tabSelectIndex;//检索的类别

                            CommonData.isExit = false;
                            if (stopFlag)
                            {
                                btnPause_Click(btnPause, EventArgs.Empty);//新的检索不暂停
                            }

                            // threadMain runs work in the background. timerSearch is enabled and
                            // Times.setStartTime is called only after the thread has started.
                            threadStart = new ThreadStart(

                                this.work);

                            this.threadMain = new Thread(threadStart);

                            threadMain.Name = "nrc";

                            threadMain.Start();

                            this.timerSearch.Enabled = true;



                            Times.setStartTime();

                            #endregion

                            #endregion



                        }

                    }

                }





            }



        }



        #endregion

        #region 以不同的大小显示父窗口

        /// <summary>

        /// 以不同的大小显示父窗口

        /// </summary>

        /// <param name="isMax"></param>

        public void maxForm(bool isMax)

        {

            // Every column width is a fraction of dgvNews' current width, so the grid must already
            // have its final size. With a width of 1000, column 0 is 30, column 1 is 340 maximised
            // or 355 otherwise, 2 is 200, 3 is 130, 4 is 100, 5 is 137 and 7 is 50. Column 6 is
            // left unchanged.
            int width = this.dgvNews.Width;



            dgvNews.Columns[0].Width = (int)(width * 0.03);

            if ((isMax))

            {

                // The header label width is fixed in pixels and does not follow the grid width.
                this.labdgvNew.Width = 920;

                dgvNews.Columns[1].Width = (int)(width * 0.34);

            }

            else

            {

                this.labdgvNew.Width = 983;

                dgvNews.Columns[1].Width = (int)(width * 0.355);

            }



            dgvNews.Columns[2].Width = (int)(width * 0.20);

            dgvNews.Columns[3].Width = (int)(width * 0.13);

            dgvNews.Columns[4].Width = (int)(width * 0.1);

            dgvNews.Columns[5].Width = (int)(width * 0.1373);

            dgvNews.Columns[7].Width = (int)(width * 0.05);





            // dgvOther is sized from dgvNews' width, not its own; its fractions add up to 1.0.
            dgvOther.Columns[0].Width = (int)(width * 0.03);

            dgvOther.Columns[1].Width = (int)(width * 0.40);

            dgvOther.Columns[2].Width = (int)(width * 0.2);

            dgvOther.Columns[3].Width = (int)(width * 0.2);

            dgvOther.Columns[4].Width = (int)(width * 0.17);

        }



        #endregion

        #region 声明并且启动线程

        /// <summary>

        /// 声明并且启动线程

        /// </summary>

        /// <param name="sSubThreadEc"></param>

        public void ThreadSubs(System.ValueType sSubThreadEc)

        {

            // Starts DownloadThread on a new thread, with sSubThreadEc boxed as its argument.
            // threadExecute is overwritten on each call, so it refers only to the most recently
            // started thread.
            ParameterizedThreadStart threadStart = null;

            #region

            threadStart = new ParameterizedThreadStart(

                this.DownloadThread);

            this.threadExecute = new Thread(threadStart);

            this.threadExecute.Start(sSubThreadEc);

            #endregion

        }



        #endregion

        #region 事件

        /// <summary>

        /// 页面加载时调用

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void MrcMains_Load(object sender, System.EventArgs e)

        {

            Int32 style = 0;

            FormC.Form1 form = new FormC.Form1();

            form._setRoundRadius = 20;



            #region 显示系统菜单和最小化按钮，隐藏最大化按钮

            style = 0;

            // Reads the window style (GWL_STYLE, index -16), adds the system-menu and minimize-box
            // bits, clears the maximize-box bit, then writes the style back.
            style = GetWindowLong(this.Handle, GWL_STYLE);

            style = style | (WS_SYSMENU | WS_MINIMIZEBOX);

            style = style & (~(0x00010000));

            if (Environment.OSVersion.Platform == PlatformID.Win32NT) //Mono 的 user32 没有 SetWindowLong
            SetWindowLong(this.Handle, GWL_STYLE, style);

            #endregion

            // Must be set before any handler that loads pictures from the images folder, such as
            // lab_Click and lab_UnClick.
            CommonData.filePathName = Application.StartupPath;



            // With this check off, background threads such as ExportWord and ExportExcel can set
            // control properties directly without Windows Forms throwing
            // InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;

        }

        /// <summary>

        /// 窗口缩小化

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void pbMin_Click(object sender, System.EventArgs e)

        {

            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;

        }



        /// <summary>

        /// 窗口关闭

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void pbClose_Click(object sender, System.EventArgs e)

        {

            // Environment.Exit ends the process at once, including threadMain and any export
            // thread; as foreground threads, these would otherwise keep it alive.
            System.Environment.Exit(0);

        }




        /// <summary>

        /// 类型统计

        /// </summary>

        private void lab_Click()

        {

            // Switches to the statistics view: tab page 0, with the pager and selection panels
            // hidden and the export buttons disabled. The images are loaded from disk on every
            // click, and a missing file throws FileNotFoundException.
            this.panelTongji.BackColor = System.Drawing.Color.Gainsboro;

            this.panelList.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);

            this.pbTonji.Image = MrcMain.LoadImage(CommonData.filePathName + "\\images\\tongji1.gif");

            this.pbList.Image = MrcMain.LoadImage(CommonData.filePathName + "\\images\\caiji1.gif");

            this.labTongji.ForeColor = System.Drawing.Color.FromArgb(0, 16, 169);

            this.labList.ForeColor = System.Drawing.Color.White;

            this.panelListTitle.BackColor = System.Drawing.Color.Gainsboro;

            this.tbcTongji.SelectedIndex = 0;

            this.panelPages.Visible = false;



            this.pbFavorite.Enabled = false;

            this.pbWord.Enabled = false;

            this.pbExcel.Enabled = false;

            this.pbEmail.Enabled = false;

            this.panelSelect.Visible = false;

        }



        /// <summary>

        /// 打开标签统计和数据采集

        /// </summary>

        /// <param name="sender"></param>

        private void lab_Click(object sender)

        {

            // Highlights the clicked category label and dims the others in panelOption, taking the
            // category number from the clicked label's Tag. Each control in panelOption is cast to
            // Label. A control of another type throws InvalidCastException, which the empty catch
            // swallows; the rest of the try block is skipped, but the visibility steps after the
            // catch still run.
            Label clicked = (Label)sender;

            System.Windows.Forms.Control.ControlCollection optionControls = this.panelOption.Controls;

            Label label = null;

            try

            {

                foreach (Control control in optionControls)

                {

                    label = (Label)control;

                    if (label.Name.Equals(clicked.Name))

                    {

                        label.Image = MrcMain.LoadImage(CommonData.filePathName + "\\images\\tabback.gif");

                        label.ForeColor = System.Drawing.Color.FromArgb(0, 16, 169);

                        tabSelectIndex = int.Parse(label.Tag.ToString());



                    }

                    else

                    {

                        label.Image = MrcMain.LoadImage(CommonData.filePathName + "\\images\\tabback1.gif");

                        label.ForeColor = System.Drawing.Color.White;

                    }

                }



                #region 清空列表

                // Both grids are emptied on every category click. They are refilled below only
                // when the selected category is the one the last search was run for.
                dgvNews.Rows.Clear();

                dgvOther.Rows.Clear();

                #endregion





                #region 网络媒体

                //允许切换显示数据不更新

                if (this.intColumnIndex == this.tabSelectIndex)

                {

                    labDisplay.Visible = true;

                    labCountTime.Visible = true;



                    // beginDt is refreshed from the stored begin_date before UpdateDatas redraws
                    // the data.
                    beginDt = DateTime.Parse(this.begin_date);

                    UpdateDatas();



                    if (aryWebPage != null && aryWebPage.Count > 0)

                    {

                        panelPages.Visible = true;

                        panelSelect.Visible = true;

                    }



                }

                else

                {

                    // For any category other than the searched one, this hides the summary labels
                    // and pagers and clears the Series1 points of all three charts, so no figures
                    // from the other category remain.
                    labDisplay.Visible = false;

                    labCountTime.Visible = false;

                    panelPages.Visible = false;

                    panelSelect.Visible = false;

                    chart1.Titles.Clear();

                    chart1.Series["Series1"].Points.Clear();

                    chart1.Refresh();







                    chart2.Titles.Clear();

                    chart2.Series["Series1"].Points.Clear();

                    chart2.Refresh();





                    chart3.Titles.Clear();

                    chart3.Series["Series1"].Points.Clear();

                    chart3.Refresh();



                }

                #endregion

            }

            catch (Exception)

            {

            }

            // Tag 0 uses dgvNews, and every other category shares dgvOther. Tag 3 also hides
            // panelTitleContent.
            if (tabSelectIndex == 0)

            {

                this.dgvNews.Visible = true;

                this.dgvOther.Visible = false;

            }

            else

            {

                this.dgvNews.Visible = false;

                this.dgvOther.Visible = true;

            }

            if (tabSelectIndex == 3)

            {

                panelTitleContent.Visible = false;

            }

            else

            {

                panelTitleContent.Visible = true;

            }



            // Restores the table view or the advanced view to match the current isAdvance mode.
            if (!CommonData.isAdvance)

            {

                disTableOrAd(true);

            }

            else

            {

                disTableOrAd(false);

            }



        }



        /// <summary>

        /// 网络媒体

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void labMedia_Click(object sender, System.EventArgs e)

        {

            // All five category labels go through lab_Click(sender); the label's Tag, not the
            // handler, decides the category.
            lab_Click(sender);



        }



        /// <summary>

        /// 博客

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void labBlog_Click(object sender, System.EventArgs e)

        {

            lab_Click(sender);

        }



        /// <summary>

        /// 论坛

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void labBBS_Click(object sender, System.EventArgs e)

        {

            lab_Click(sender);

        }



        private void labRadio_Click(object sender, System.EventArgs e)

        {

            lab_Click(sender);

        }



        private void labStock_Click(object sender, System.EventArgs e)

        {

            lab_Click(sender);

        }



        /// <summary>
        /// Releasing mouse capture and sending WM_SYSCOMMAND (0x0112) with a move command lets
        /// Windows drag the form by this panel.
        /// </summary>
        private void panelTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)

        {

            if (Environment.OSVersion.Platform == PlatformID.Win32NT) //Mono 的 user32 没有 ReleaseCapture
            ReleaseCapture();

            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);

        }



        private void btnSearch_Click(object sender, System.EventArgs e)

        {

            #region 关键词校验，然后开始后台检索

            // Rejects the placeholder text (and clears it), an empty keyword, and one longer than
            // 30 as counted by StrUtils.GetStringLength. Only a keyword that passes all three
            // reaches RunThread, which then checks the dates.
            string typedKeyWord = null;

            typedKeyWord = this.txtKeyWord.Text.Trim();

            if (typedKeyWord.Equals("请输入关键词/股票代码/股票简称"))

            {

                this.txtKeyWord.Text = "";

                CYMessageBox.Show("关键词不能为空!", "提示", CYMessageBox.CYButtons.OK,

                    CYMessageBox.CYIcon.warning);

                this.txtKeyWord.Focus();

            }

            else if (typedKeyWord == "")

            {

                CYMessageBox.Show("关键词不能为空!", "提示", CYMessageBox.CYButtons.OK,

                    CYMessageBox.CYIcon.warning);



                //优化检索按纽

                this.btnSearch.Enabled = true;

                this.txtKeyWord.Enabled = true;

                this.txtKeyWord.Focus();

            }

            else if (StrUtils.GetStringLength(typedKeyWord) > 30)

            {

                CYMessageBox.Show("关键词长度不能超过30个字!", "提示", CYMessageBox.CYButtons.OK,

                    CYMessageBox.CYIcon.warning);



                //优化检索按纽

                this.btnSearch.Enabled = true;

                this.txtKeyWord.Enabled = true;

                this.txtKeyWord.Focus();

            }

            else

            {

                RunThread();

            }

            #endregion

        }



        private void btnAd_Click(object sender, System.EventArgs e)

        {

            // The media tree is loaded lazily, only when entering advanced mode with an empty
            // tree, so a failed earlier load is retried on the next switch.
            if (!CommonData.isAdvance && tvNetMedia.Nodes.Count == 0)

            {

                this.InitTreeView("netMedia.xml", this.tvNetMedia);

            }





            // isAdvance is flipped before OneDay and disTableOrAd so both see the new mode; false
            // shows the result table.
            CommonData.isAdvance = !CommonData.isAdvance;



            OneDay();

            if (!CommonData.isAdvance)

            {

                disTableOrAd(true);

            }

            else

            {

                disTableOrAd(false);

            }

        }

        private void llabHelp_Click(object sender, System.EventArgs e)

        {

            // 联机帮助:服务器上的帮助页,在浏览器中打开
            Process.Start("iexplore.exe", CommonData.sHttp + "/fenreza/help/index.htm");

        }



        private void panelTongji_Click(object sender, System.EventArgs e)

        {

            lab_Click();

        }



        private void panelList_Click(object sender, System.EventArgs e)

        {

            lab_UnClick();

        }

        /// <summary>
        /// Switches to the list view on tab page 1 and re-enables the export buttons. The pager and
        /// selection panels come back only when there are results and they belong to the selected
        /// category, that is, when intColumnIndex equals tabSelectIndex.
        /// </summary>
        private void lab_UnClick()

        {

            this.panelTongji.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);

            this.panelList.BackColor = System.Drawing.Color.Gainsboro;

            this.pbTonji.Image = MrcMain.LoadImage(CommonData.filePathName + "\\images\\tongji.gif");

            this.pbList.Image = MrcMain.LoadImage(CommonData.filePathName + "\\images\\caiji.gif");

            this.labList.ForeColor = System.Drawing.Color.FromArgb(0, 16, 169);

            this.labTongji.ForeColor = System.Drawing.Color.White;

            this.panelListTitle.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);

            this.tbcTongji.SelectedIndex = 1;



            if (aryWebPage != null && aryWebPage.Count > 0

                && intColumnIndex == tabSelectIndex)

            {

                panelPages.Visible = true;

                panelSelect.Visible = true;

            }





            this.pbFavorite.Enabled = true;

            this.pbWord.Enabled = true;

            this.pbExcel.Enabled = true;

            this.pbEmail.Enabled = true;

        }



        private void labTongji_Click(object sender, System.EventArgs e)

        {

            lab_Click();



        }

        private void labList_Click(object sender, System.EventArgs e)

        {

            lab_UnClick();

        }



        private void pbList_Click(object sender, System.EventArgs e)

        {

            lab_UnClick();

        }



        private void pbTonji_Click(object sender, System.EventArgs e)

        {

            lab_Click();

        }



        /// <summary>
        /// Rebuilds the favourites menu on each click. Items from index 2 on are removed, keeping
        /// the first two entries, and DisFavorite then refills the menu from the 收藏夹 folder under
        /// the startup path. A click while the menu is open closes it instead.
        /// </summary>
        private void pbFavorite_Click(object sender, System.EventArgs e)

        {

            int height;

            int i = 0;

            // i is never incremented. The loop ends through break once two or fewer items remain,
            // and removes nothing if there were two or fewer to begin with.
            while (i < this.cmsCollect.Items.Count)

            {

                if (cmsCollect.Items.Count > 2)

                {

                    cmsCollect.Items.RemoveAt(2);

                }

                else

                {

                    break;

                }



            }



            DisFavorite(null, CommonData.filePathName + "\\收藏夹", true);

            height = this.pbFavorite.Height;

            if (!cmsCollect.Visible)

            {

                // Shown just below pbFavorite, at x offset 0 and y offset equal to its height.
                cmsCollect.Show(this.pbFavorite, 0, height);

            }

            else

            {

                cmsCollect.Close();

            }

        }



        /// <summary>
        /// Walks up from tsmi through each owner menu item, setting AutoClose to false on its
        /// drop-down so the whole open chain stays visible. The walk stops at an item with no owner
        /// item. A failed cast on an owner of another type is swallowed and also ends the walk.
        /// </summary>
        private void menuItemAutoClose(System.Windows.Forms.ToolStripMenuItem tsmi)

        {

            try

            {

                if (tsmi.OwnerItem != null)

                {

                    ((System.Windows.Forms.ToolStripMenuItem)(tsmi.OwnerItem))

                        .DropDown.AutoClose = false;

                    if (!tsmi.OwnerItem.GetType().Name.Equals("ContextMenuStrip"))

                    {

                        menuItemAutoClose((System.Windows.Forms.ToolStripMenuItem)

                            (tsmi.OwnerItem));

                    }

                }

            }

            catch (Exception)

            {

            }

        }



        /// <summary>
        /// Sets AutoClose back to true on every item's drop-down, recursing through the whole
        /// subtree. The foreach casts each entry to ToolStripMenuItem, so a separator or other item
        /// type in tsic throws InvalidCastException, which nothing here catches.
        /// </summary>
        private void menuItemManual(System.Windows.Forms.ToolStripItemCollection tsic)

        {

            foreach (

                System.Windows.Forms.ToolStripMenuItem tsmi1 in tsic)

            {

                tsmi1.DropDown.AutoClose = true;

                menuItemManual(tsmi1.DropDownItems);

            }

        }



        /// <summary>

        /// 导出到WORD

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void pbWord_Click(object sender, System.EventArgs e)

        {

            // Needs results in aryWebPage. Unless the options dialog is cancelled, it sets
            // intExport; the charts are then saved as JPEG images and the user picks the target
            // file. intExport and filePath are fields, set before ExportWord starts, so that the
            // export thread can read them.
            String tempDir;

            ExportOption exportOption;

            Thread exportThread;


            if (aryWebPage == null || aryWebPage.Count == 0)

            {

                CYMessageBox.Show("没有数据可以导出!", "提示", CYMessageBox.CYButtons.OK,

                        CYMessageBox.CYIcon.warning);

                return;

            }

            this.wordOrExcel = true;

            exportOption = new ExportOption();

            exportOption.ShowDialog();



            if (exportOption.isCancel == false)

                intExport = exportOption.intCheckOption;

            else

                return;




            tempDir = System.IO.Path.GetTempPath(); // 本机临时目录，图表图片放在这里



            // Chart image failures are ignored, and the export goes on without them.
            try

            {



                chart1.SaveImage(tempDir + "chart1.jpg",

                    System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg);

                chart2.SaveImage(tempDir + "chart2.jpg",

                    System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg);

                chart3.SaveImage(tempDir + "chart3.jpg",

                    System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg);

            }

            catch (Exception)

            {

            }



            saveFileDialog1.Filter = "Word files (*.doc)|*.doc";

            saveFileDialog1.FileName = "";

            DialogResult dr = saveFileDialog1.ShowDialog();

            filePath = saveFileDialog1.FileName;

            #region

            // A chosen file starts ExportWord on a new thread and shows the progress bar and
            // cancel button. OK with no file name only shows a warning.
            if (filePath != "" && !filePath.Equals("") && filePath != string.Empty)

            {

                this.pbExcel.Enabled = false;

                this.pbWord.Enabled = false;

                this.pBarSearch.Visible = true;

                this.btnExportCanel.Visible = true;

                //启动线程导出文件

                exportThread = new System.Threading.Thread(new ThreadStart(ExportWord));

                exportThread.Start();

            }

            else if (dr == DialogResult.OK)

            {

                CYMessageBox.Show("文件名不能为空!", "提示",

                    CYMessageBox.CYButtons.OK,

                    CYMessageBox.CYIcon.warning);

            }

            #endregion

        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)

        {



        }



        /// <summary>
        /// Runs off the UI thread and sets controls directly. It passes the temp folder that
        /// pbWord_Click saved the chart images into, filePath, aryWebPage and intExport to
        /// SaveWordPoi.CreateWord, and hands btnExportFinish to SaveWordPoi. SaveWordPoi.isExit is reset to
        /// false before each export. Errors are mailed, not shown.
        /// </summary>
        private void ExportWord()

        {

            String tempDir;



            tempDir = System.IO.Path.GetTempPath(); // 本机临时目录，图表图片放在这里

            this.btnExportCanel.Enabled = true;

            this.pBarSearch.Enabled = true;



            this.btnExportCanel.Visible = true;

            this.pBarSearch.Visible = true;

            try

            {

                SaveWordPoi SW = new SaveWordPoi();



                SW.btnFinish = this.btnExportFinish;



                SaveWordPoi.isExit = false;

                //word

                SW.CreateWord(tempDir, filePath, "", "", "", aryWebPage, intExport);

            }

            catch (Exception eException)

            {

                EMail.SendEMail(this.keyWord, eException.Message + eException.StackTrace,

                      "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "SMTP_PASSWORD_PLACEHOLDER");

            }

            finally

            {

            }

        }



        /// <summary>
        /// Follows the same flow as pbWord_Click, without the chart images: check for data, take
        /// intExport from the options dialog, pick an .xls file, then run ExportExcel on its own
        /// thread. Cancelling the file dialog leaves filePath empty, and nothing starts.
        /// </summary>
        private void pbExcel_Click(object sender, System.EventArgs e)

        {

            #region//定义变量

            ExportOption exportOption = null;

            Thread exportThread = null;

            #endregion

            this.wordOrExcel = false;

            #region//判断WEB集合是否存在数据

            if (aryWebPage == null || aryWebPage.Count == 0)

            {

                CYMessageBox.Show("没有数据可以导出!", "提示", CYMessageBox.CYButtons.OK,

                    CYMessageBox.CYIcon.warning);

                return;

            }

            #endregion

            exportOption = new ExportOption();

            exportOption.ShowDialog();

            if (exportOption.isCancel == false)

                intExport = exportOption.intCheckOption;

            else

                return;





            saveFileDialog1.Filter = "Excel files (*.xls)|*.xls";

            saveFileDialog1.FileName = "";

            saveFileDialog1.ShowDialog();



            filePath = saveFileDialog1.FileName;

            if (filePath != "" && !filePath.Equals("") && filePath != string.Empty)

            {

                exportThread = new Thread(new ThreadStart(ExportExcel));

                exportThread.Start();



                return;

            }

        }



        /// <summary>
        /// Resets SaveExcelPoi.isExit, then hands tempKeyWord, the two date strings, aryWebPage,
        /// intExport and the current tabSelectIndex to SaveExcelPoi.CreateExcel. Any exception is
        /// swallowed, so a failed export shows no message.
        /// </summary>
        private void ExportExcel()

        {

            try

            {

                #region //定义变量

                SaveExcelPoi SE = new SaveExcelPoi();

                SE.btnFinish = this.btnExportFinish;

                #endregion

                SaveExcelPoi.isExit = false;



                this.pBarSearch.Enabled = true;

                this.btnExportCanel.Enabled = true;



                this.pBarSearch.Visible = true;

                this.btnExportCanel.Visible = true;

                SE.CreateExcel(this.tempKeyWord, filePath, this.begin_date, this.end_date,

                          aryWebPage, intExport, this.tabSelectIndex);



            }

            catch (Exception)

            {

            }

            finally

            {

            }

        }



        /// <summary>
        /// Places panelMail at y 0, starting at pbEmail's right edge; a button at x 400 that is 32
        /// wide puts the panel at x 432.
        /// </summary>
        private void pbEmail_Click(object sender, System.EventArgs e)

        {

            int right = this.pbEmail.Location.X + this.pbEmail.Width;

            this.panelMail.Location = new Point(right, 0);

            this.panelMail.Visible = true;

        }



        /// <summary>
        /// Clearing the box collapses the whole media tree; any other text is trimmed and then
        /// searched for in the tree.
        /// </summary>
        private void txtNetSite_TextChanged(object sender, System.EventArgs e)

        {

            if (this.txtNetSite.Text == "")

            {

                tvNetMedia.CollapseAll();

            }

            else

            {

                AdvancedOption.SearchTvKind(tvNetMedia,

                    tvNetMedia.Nodes, this.txtNetSite.Text.Trim());

            }

        }



        /// <summary>
        /// BeginInvoke queues UpdateData on the UI thread and returns at once, so UpdateData runs
        /// after this handler finishes, and only when CommonData.isExit is false. Advanced mode is
        /// then switched off unless BeginInvoke throws.
        /// </summary>
        private void btnFinish_Click(object sender, System.EventArgs e)

        {

            try

            {



                if (!CommonData.isExit)

                {

                    this.BeginInvoke(new MethodInvoker(this.UpdateData));

                }



                if (CommonData.isAdvance)

                {

                    CommonData.isAdvance = false;

                }

            }

            catch (Exception e2)

            {

                EMail.SendEMail(keyWord, e2.Message + e2.StackTrace,

                    "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "SMTP_PASSWORD_PLACEHOLDER");

            }

        }

        #endregion



    }

}
