/*
 * Main window of the monitoring client, which sets up its state, reads server configuration and
 * drives searches, downloads, renewal prompts and updates. InitArgs is the startup path: it resets
 * the form's fields and controls, then calls InitLimit, InitMost, InitWeibo and WellOrBadLoad in
 * that order. InitLimit must run before Xuka, because it fills timeOut, which Xuka reads. The
 * chosen date range is kept in the begin_date and end_date strings; the OneDay, OneWeek, OneMonth
 * and AllDay presets write them, and so do the date pickers. Download work runs on separate
 * threads. ThreadWork hands the current keyword list to the downloader that matches the selected
 * search tab.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using CSharpWin;

namespace NortaZa
{
	/// <summary>
	/// MRC系统的主框架，作为Main函数启动页面
	/// </summary>
	public partial class MrcMain:Form
	{
        private void WellOrBadLoad()
        {
            // Fixed passphrase and file names for decrypting the good/bad news list. s is not
            // passed on; h is the encrypted input and e the decrypted output name.
            string p = null;
            string s = null;
            string h = null;
            string e = null;
            Exception b = null;
            p = "TEST_PASSWORD_~!@#";
            s = "wellOrBad.txt";
            h = "wellOrBad.dat";
            e = "test.decrypted";

            try
            {
                // On success the decrypted table replaces CommonData.ht. On failure CommonData.ht
                // keeps whatever value it had before.
                CommonData.ht =MyCryptoHelp.CryptoHelp.DecryptFile( h,e,p);
            }
            catch (Exception x)
            {
                b = x;
                // The error report uses the user's aname, "--" and the current keyword as subject,
                // with message plus stack trace as body. When called from InitArgs the keyword has
                // just been reset to "", so the subject ends in "--". The cast assumes user holds
                // an sUser.
                EMail.SendEMail(((sUser)user).aname + "--" + keyWord, b.Message + b.StackTrace, "smtp.126.com", "errors@mail.example",
                     "errors@mail.example", "errors@mail.example", "YOUR_SMTP_PASSWORD");
            }
        }

        private void MrcMain_Load(object sender, EventArgs e)
        {
        }

        public void InitArgs()
        {
            // Any exception in this block is caught and ignored, so every step after the failing
            // one is skipped. CommonData.bLoadComplete is then never set to true here.
            try
            {
                int i, screenWidth, screenHeight;//保存显示器宽度和高度
                screenWidth = Screen.PrimaryScreen.Bounds.Width;
                screenHeight = Screen.PrimaryScreen.Bounds.Height;
                listViewCount = 20;//默认20条
                aryWebPage = new ArrayList();
                arySelect = new ArrayList();
                aryDomain = new ArrayList();
                aryWebPage = new ArrayList();
                aryStopThread = new ArrayList();//停止下载的线程号
                lWellOrBad = new System.Collections.SortedList();//保存好的和坏的新闻
                htPage = new System.Collections.Hashtable();
                htPageIndex = new System.Collections.Hashtable();
                inputConfim = new InputConfim();
                Control.CheckForIllegalCrossThreadCalls = false;//允许跨线程访问
                // Holds one slot per configured download thread. The same count sizes
                // CommonData.mreEvents below, so index i in both arrays refers to the same worker.
                CommonData.downloadThreads = new Thread[CommonData.threadCount];//创建线程数组
                Control.CheckForIllegalCrossThreadCalls = false;
                // Starts on tab 1, the custom search, which ThreadWork handles together with tab
                // 0.
                tbcSearch.SelectedIndex = 1;
                tbcSearch.TabPages[0].Visible = false;
                tbcSearch.TabPages[5].Visible = false;
                tbcSearch.TabPages[6].Visible = false;              
                tbcDis.SelectedIndex = 0;
                aryAR = new AutoResetEvent[CommonData.threadCount];//创建新闻抓取线程数组
                dateCount = 30;//默认显示条数30条
                pageIndex = 0;
                pageCount = 0;
                intWell = 0;
                intBad = 0;
                num = 20;
                intMouseX = 0;
                intMouseY = 0;
                pageNumber = 0;
                iSameCountBak = 0;
                CommonData.intSameCount = 0;
                keyWord = "";
                tempKeyWord = "";
                sClickItem = "";
                filePath = "";
                playSize = "20:00:00";
                listViewIndex = -1;
                iRadioLen = 0;
                isMaxForm = false;//取消最大化
                stopFlag = false;
                isDisRadio = false;
                wordOrExcel = false;
                CommonData.isAdvance = false;
                CommonData.sDownLoadConfig = new Stack();//备份线程队列
                //DateTimePicker控件显示日期
                dtpStartTime.CustomFormat = "yyyy-MM-dd";
                dtpEndTime.CustomFormat = "yyyy-MM-dd";
                dtpNetStartTime.CustomFormat = "yyyy-MM-dd";
                dtpNetEndTime.CustomFormat = "yyyy-MM-dd";
                dtpBlogStartTime.CustomFormat = "yyyy-MM-dd";
                dtpBlogEndTime.CustomFormat = "yyyy-MM-dd";
                dtpBbsStartTime.CustomFormat = "yyyy-MM-dd";
                dtpBbsEndTime.CustomFormat = "yyyy-MM-dd";
                //网络检索开始和结束时间初始化
                dtpNetStartTime.Value = DateTime.Parse(DateTime.Now.ToShortDateString()).AddMonths(-1).AddDays(1);
                dtpBlogStartTime.Text = dtpNetStartTime.Text;
                dtpBbsStartTime.Text = dtpNetStartTime.Text;
                begin_date = DateTime.Parse(DateTime.Now.ToShortDateString()).AddMonths(-1).AddDays(1).ToString();
                // Ends at the last second of today, so items published later today still fall in
                // range.
                end_date = DateTime.Now.ToShortDateString() + " 23:59:59";
                int styleStart = 0;
                //GWL_STYLE 窗口样式
                styleStart = GetWindowLong(this.Handle, GWL_STYLE);
                //WS_SYSMENU 显示系统菜单
                styleStart = styleStart | WS_SYSMENU;
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) //Mono 的 user32 没有 SetWindowLong
                SetWindowLong(this.Handle, GWL_STYLE, styleStart);
                dgvNews.AllowUserToAddRows = false;
                // Column 5 of the news grid is shown in blue-violet.
                dgvNews.Columns[5].DefaultCellStyle.ForeColor = Color.BlueViolet;
                // Screen size is sent as W and H query values, so the portal pages can lay out for
                // this display.
                wbRight.Navigate("http://www.portal.example/ccinfo/publicr/index.jsp?W="+screenWidth+"&H="+screenHeight);
                wbNews.Navigate("http://www.portal.example/ccinfo/publicm/index.jsp?W=" + screenWidth + "&H=" + screenHeight);
                ThreadStart ts = new ThreadStart(work);
                // The main worker thread is created here, running work, but this method does not
                // start it.
                threadMain = new System.Threading.Thread(ts);              
                btnNext.BringToFront();
                btnPrev.BringToFront();
                btnPause.BringToFront();
                btnExit.BringToFront();
                progressBar1.BringToFront();
                btnCancel.BringToFront();
                labTime.BringToFront();
                panelPause.BringToFront();
                CommonData.mreEvents = new System.Threading.ManualResetEvent[CommonData.threadCount];
                for (i = 0; i < CommonData.threadCount; i++)
                {
                    // Each event starts unsignaled, so any thread that waits on it blocks until
                    // that page-handling step sets it.
                    CommonData.mreEvents[i] = new System.Threading.ManualResetEvent(false);//创建网站地址线程分页处理事件
                }
                // Loads limit, timeout and sleep settings from the server. This must happen before
                // Xuka runs, because Xuka reads timeOut.
                InitLimit();
                labShowMessage.BringToFront();
                panelPic.BringToFront();
                chart1.BringToFront();
                intTabPage = 0;
                LabClick();
                InitMost();              
                InitWeibo();
                timer3.Enabled = true;
                WellOrBadLoad();

                // aid must be a decimal integer. If it is not, int.Parse throws and the catch
                // below shows why and skips the menu handling and the load flag.
                userID = int.Parse(((sUser)user).aid);
                // For account states "2" and "3", both the card change and renewal menu items are
                // hidden.
                if (((sUser)user).accountstate.Equals("2") || ((sUser)user).accountstate.Equals("3"))
                {
                    账户换卡toolStripMenuItem.Visible = false;
                    账户续卡toolStripMenuItem.Visible = false;
                }

                // Set last, so it is true only after every earlier step has succeeded.
                CommonData.bLoadComplete = true;//门户界面加载完毕

            }
            catch (Exception ec)
            {
                MessageBox.Show(ec.Message);
            }
        }

        public void InitLimit()
        {
            string resultStr = null;
            string sLimit = null;
            string stimeOut = null;
            HttpWeb httpWeb = null;
            httpWeb = new HttpWeb();

            sLimit = "";
            // Fetches a properties-style text file from the sHttp host and reads the keys "limit",
            // "timeout" and "sleep" from it.
            resultStr = httpWeb.GetPostStr(CommonData.sHttp + "fenreza//config//config.txt", "");

            sLimit = new ReadWriteTxt().GetPropertiesText(resultStr, "limit");
            // timeOut is stored as raw text. Xuka parses it later and treats "" as 2 days.
            timeOut = new ReadWriteTxt().GetPropertiesText(resultStr, "timeout");
            if (sLimit == "")
            {
                // A missing limit defaults to 1. A non-numeric value makes int.Parse throw, and
                // the exception goes to the caller.
                sLimit = "1";
            }

            intLimit = int.Parse(sLimit);

            sLimit= new ReadWriteTxt().GetPropertiesText(resultStr, "sleep");
            if (sLimit == "")
            {
                // A missing sleep defaults to 100 before it is stored in CommonData.sleep.
                sLimit = "100";
            }

            CommonData.sleep = int.Parse(sLimit);


        }

        /// <summary>
        /// 试用结束提示续卡
        /// </summary>
        /// <param name="bXuka"></param>
        public void Xuka(bool bXuka)
        {
            string sDay = "";
            DialogResult dr;
            // With an empty timeOut the warning window is 2 days. Any non-numeric text throws in
            // int.Parse below.
            if (timeOut == "")
            {
                sDay = "2";
            }
            else
            {
                sDay = timeOut;
            }
            CommonData.intDays = int.Parse(sDay);
            CommonData.dLimitMoney = 1.0;


            // endtime must parse as a date, or DateTime.Parse throws.
            DateTime dTimeOut = DateTime.Parse(((sUser)user).endtime);//账户有限期
            DateTime dt = DateTime.Now;
            //账户续卡
            if ((DateTime.Compare(dt.AddDays(CommonData.intDays), dTimeOut)) >= 0)
            {
                // The renew menu item is shown whenever the window is reached. The prompt below
                // appears only when bXuka is true.
                账户续卡toolStripMenuItem.Visible = true;

                if (bXuka)
                {
                    dr = MessageBox.Show("已到账户续卡时间!", "提示",
                              MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        // Answering Yes runs the same handler as the renewal menu item.
                        账户续卡toolStripMenuItem_Click(new object(), new System.EventArgs());
                    }
                }
            }
        }
        /// <summary>
        /// 软件在线升级
        /// </summary>
        public void LiveUpdata()
        {
            int updateState;
            Process updater;
            CheckUpData checkUpData=null;
            updater=null;
            updateState = -1;
            checkUpData = new CheckUpData();

            try
            {
                // Only a result of 1 means a newer version exists. Any other result, including the
                // initial -1, shows the up-to-date message.
                updateState = checkUpData.CheckLiveUpdata();
                if (updateState == 1)
                {
                    DialogResult dr = MessageBox.Show("有最新版本,是否更新?", "提示",
                    MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)//如果点击“确定”按钮
                    {
                        // Runs the updater from the program folder. WaitForExit blocks this thread
                        // until the updater ends. Any exception, such as a missing updater, is
                        // caught and ignored.
                        updater = Process.Start(Application.StartupPath + "\\LiveUpdate.exe", "/s/v/qn");//执行自动升级
                        updater.WaitForExit();
                    }

                }
                else
                {
                    MessageBox.Show("您目前使用的天合一键通是最新版本!", "提示");
                }
            }
            catch (Exception e)
            {

            }
        }

        public void InitMost()
        {
            string mostUrl = null;
            ReadWriteXml readWriteXml = null;
            mostUrl = null;
            readWriteXml = new ReadWriteXml();
            mostUrl = CommonData.sEngineHttp + "fenreza/config/mostHref.xml";

            // Reads the "most" entries from the XML file on the engine host into a shared list.
            // The result is cast to ArrayList, so another return type would throw.
            CommonData.aryMost = (ArrayList)readWriteXml.ReadXmlLst(mostUrl, "most");

        }

        /// <summary>
        /// 读取绑定的微博账户(BingWeibo 保存在注册表中)
        /// </summary>
        public void InitWeibo()
        {
            inputConfim.userName = StrUtils.getPropertiesReg(CommonData.strReg, "userSinaName");
            inputConfim.pwd = StrUtils.getPropertiesReg(CommonData.strReg, "sinaPwd");
        }

        public void InitPage(ref System.Collections.Hashtable htable)
        {
            ReadWriteXml readWriteXml = null;
            readWriteXml = new ReadWriteXml();
           // Because htable is passed by ref, the caller's variable is replaced with the loaded
           // table.
           htable= readWriteXml.ReadXmlTable(CommonData.sEngineHttp + "fenreza/config/page.xml");           
        } 

        /// <summary>
        /// 百度线程用来获取Cookie
        /// </summary>
        public void BaiduThread()
        {
            Thread thBaiduGetCookie = null;
            ThreadStart threadStart = null;
            thBaiduGetCookie = null;
            // Fetches the cookie on a separate thread, so the form stays responsive during the
            // request.
            threadStart = new ThreadStart(BaiduGetCookie);
            thBaiduGetCookie = new Thread(threadStart);
            thBaiduGetCookie.Start();
             
        }
        /// <summary>
        /// 获取Cookie
        /// </summary>
        public void BaiduGetCookie()
        {
            BaiduCookie baiduCookie = null;
            baiduCookie = new BaiduCookie();
            baiduCookie.GetCookie();
            // Sets the same load-complete flag that InitArgs sets at its end, but only after the
            // cookie request returns.
            CommonData.bLoadComplete = true;//门户界面加载完毕
          
        }

        public void InitTreeView(string fileName, TreeView theTreeView)
        {
            ReadWriteXml readWriteXml = null;
            Exception eTreeViewInit = null;

            // Nodes are cleared first, so if loading fails the tree is left empty rather than
            // stale.
            theTreeView.Nodes.Clear();//删除指定目录重新加载
            readWriteXml = new ReadWriteXml();

            try
            {
                // Builds the tree from the named XML file under the engine host. Failures are
                // reported by email with the current keyword as the subject.
                readWriteXml.XMLToTree(CommonData.sEngineHttp + "fenreza/xml/" + fileName, theTreeView);
            }
            catch (Exception ex)
            {
                eTreeViewInit = ex;
                EMail.SendEMail(keyWord, eTreeViewInit.Message + eTreeViewInit.StackTrace, "smtp.126.com", "errors@mail.example",
                 "errors@mail.example", "errors@mail.example", "YOUR_SMTP_PASSWORD");
            }

        }

        public void maxForm()
        {
            int totalWidth;
            ////设置窗体最大化显示
            Rectangle screenRect = Screen.PrimaryScreen.WorkingArea;
            //最大化时窗体大小不超过显示器的宽和高 
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, screenRect.Height);
            this.WindowState = FormWindowState.Maximized;//窗口最大化，保证任务栏不会覆盖之

            totalWidth = splitContainer6.Width;

            // Columns get fixed fractions of the split panel width. For example, at 1000 px the
            // news grid gets 30, 400, 200, 200, 100 and 70, summing to the full width. The list
            // views below follow the same pattern.
            dgvNews.Columns[0].Width = (int)(totalWidth * 0.03);
            dgvNews.Columns[1].Width = (int)(totalWidth * 0.4);
            dgvNews.Columns[2].Width = (int)(totalWidth * 0.2);
            dgvNews.Columns[3].Width = (int)(totalWidth * 0.2);
            dgvNews.Columns[4].Width = (int)(totalWidth * 0.1);
            dgvNews.Columns[5].Width = (int)(totalWidth * 0.07);


            lvNews.Columns[0].Width = (int)(totalWidth * 0.4);
            lvNews.Columns[1].Width = (int)(totalWidth * 0.3);
            lvNews.Columns[2].Width = (int)(totalWidth * 0.2);
            lvNews.Columns[3].Width = (int)(totalWidth * 0.1);

            lvRadio.Columns[0].Width = (int)(totalWidth * 0.4);
            lvRadio.Columns[1].Width = (int)(totalWidth * 0.3);
            lvRadio.Columns[2].Width = (int)(totalWidth * 0.2);
            lvRadio.Columns[3].Width = (int)(totalWidth * 0.1);

            lvFilm.Columns[0].Width = (int)(totalWidth * 0.3);
            lvFilm.Columns[1].Width = (int)(totalWidth * 0.2);
            lvFilm.Columns[2].Width = (int)(totalWidth * 0.2);
            lvFilm.Columns[3].Width = (int)(totalWidth * 0.2);
            lvFilm.Columns[4].Width = (int)(totalWidth * 0.1);


            lvWeibo.Columns[0].Width = (int)(totalWidth * 0.2);
            lvWeibo.Columns[1].Width = (int)(totalWidth * 0.1);
            lvWeibo.Columns[2].Width = (int)(totalWidth * 0.4);
            lvWeibo.Columns[3].Width = (int)(totalWidth * 0.2);
            lvWeibo.Columns[4].Width = (int)(totalWidth * 0.1);
        }

        /// <summary>
        /// Image.FromFile with each '\' of the path turned into the platform's separator: under Mono,
        /// Image.FromFile finds no file through a path written with '\'.
        /// </summary>
        internal static Image LoadImage(string path)
        {
            return Image.FromFile(path.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        }

        private void pQuit_Click(object sender, EventArgs e)
        {
            ApplicationExit();
        }

        internal void ApplicationExit()
        {
            HttpWebData httpData = null;
            httpData = new HttpWebData();
            if (user != null)
            {
                // The session update is sent only when a user is logged in.
                httpData.UpdateSessionid(user);
            }

            // Environment.Exit ends the whole process at once, including any download threads
            // still running.
            Environment.Exit(0);
        }

        private void pQuit_MouseEnter(object sender, EventArgs e)
        {
            // Each hover loads the highlight image from disk again. On leave, the background is
            // disposed and cleared and the normal icon is set through ImageLocation.
            this.pQuit.BackgroundImage =LoadImage(CommonData.filePathName + "\\images\\bjpicture.gif");
        }

        private void pQuit_MouseLeave(object sender, EventArgs e)
        {
            this.pQuit.BackgroundImage?.Dispose();
            this.pQuit.BackgroundImage = null;
            pQuit.ImageLocation = CommonData.filePathName + "\\images\\quit.gif";
        }

        private void pCustom_MouseEnter(object sender, EventArgs e)
        {
            this.pCustom.BackgroundImage =LoadImage(CommonData.filePathName + "\\images\\bjpicture.gif");
        }

        private void pCustom_MouseLeave(object sender, EventArgs e)
        {
            this.pCustom.BackgroundImage?.Dispose();
            this.pCustom.BackgroundImage = null;
            pCustom.ImageLocation = CommonData.filePathName + "\\images\\custom.gif";
        }

        private void pWord_MouseEnter(object sender, EventArgs e)
        {
            this.pWord.BackgroundImage =LoadImage(CommonData.filePathName + "\\images\\bjpicture.gif");
            toolTip1.SetToolTip(this.pWord, "导出word");
        }

        private void pWord_MouseLeave(object sender, EventArgs e)
        {
            this.pWord.BackgroundImage?.Dispose();
            this.pWord.BackgroundImage = null;
            pWord.ImageLocation = CommonData.filePathName + "\\images\\word.gif";
        }

        private void pExcel_MouseEnter(object sender, EventArgs e)
        {
            this.pExcel.BackgroundImage =LoadImage(CommonData.filePathName + "\\images\\bjpicture.gif");
        }

        private void pExcel_MouseLeave(object sender, EventArgs e)
        {
            this.pExcel.BackgroundImage?.Dispose();
            this.pExcel.BackgroundImage = null;
            pExcel.ImageLocation = CommonData.filePathName + "\\images\\excel.gif";
        }

        private void pbAccount_MouseEnter(object sender, EventArgs e)
        {
            this.pbAccount.BackgroundImage =LoadImage(CommonData.filePathName + "\\images\\bjpicture.gif");
        }

        private void pbAccount_MouseLeave(object sender, EventArgs e)
        {
            this.pbAccount.BackgroundImage?.Dispose();
            this.pbAccount.BackgroundImage = null;
            pbAccount.ImageLocation = CommonData.filePathName + "\\images\\managerUser.gif";
        }

        private void pCustom_Click(object sender, EventArgs e)
        {
            Custom custom = new Custom();
            custom.userID = userID;
            custom.ShowDialog();
        }

       
        private void txtPrintSite_TextChanged(object sender, EventArgs e)
        {
            //刷新树形菜单
            if (txtPrintSite.Text == "")
            {
                tvPrintMedia.CollapseAll();
            }
            else
            {
                SearchTvKind(tvPrintMedia, tvPrintMedia.Nodes, txtPrintSite.Text.Trim());
            }
        }

        /// <summary>
        /// 全部检索条件
        /// </summary>
        private void AllDay()
        {
            DateTime d = DateTime.Now;
            // Same range as the startup default: one month back plus one day, up to the end of
            // today. begin_date uses the culture's date-time format, while end_date is built as
            // year-month-day without zero padding.
            begin_date = DateTime.Parse(d.ToShortDateString()).AddMonths(-1).AddDays(1).ToString();
            end_date = d.Year + "-" + d.Month + "-" + d.Day + " 23:59:59";
        }

        /// <summary>
        /// 一天的检索条件
        /// </summary>
        private void OneDay()
        {
            DateTime d = System.DateTime.Now;
            // Covers today from midnight to its last second.
            begin_date = d.Year + "-" + d.Month + "-" + d.Day + " 00:00:00";
            end_date = d.Year + "-" + d.Month + "-" + d.Day + " 23:59:59";
        }

        /// <summary>
        /// 一周的检索条件
        /// </summary>
        private void OneWeek()
        {
            DateTime d = System.DateTime.Now;
            // The start is midnight seven days ago.
            DateTime sevenDaysAgo = d.AddDays(-7);
            begin_date = sevenDaysAgo.Year + "-" + sevenDaysAgo.Month + "-" + sevenDaysAgo.Day + " 00:00:00";
            end_date = d.Year + "-" + d.Month + "-" + d.Day + " 23:59:59";
        }

        /// <summary>
        /// 一个月的检索条件，当前日期的一个月以前
        /// </summary>
        private void OneMonth()
        {
            DateTime d = System.DateTime.Now;
            // The start is one month back plus one day. For example, on the 15th the range
            // starts on the 16th of the previous month.
            DateTime rangeStart = d.AddMonths(-1).AddDays(1);
            begin_date = rangeStart.Year + "-" + rangeStart.Month + "-" + rangeStart.Day + " 00:00:00";
            end_date = d.Year + "-" + d.Month + "-" + d.Day + " 23:59:59";
        }

        #region 信息类型单选按钮
        //一天单选按钮
        private void rbDay_Click(object sender, EventArgs e)
        {
            OneDay();
        }

        //一周单选按钮
        private void rbWeek_Click(object sender, EventArgs e)
        {
            OneWeek();
        }

        //一个月单选按钮
        private void rbMonth_Click(object sender, EventArgs e)
        {
            OneMonth();
        }

        //起始时间选择器
        private void dtpStartTime_ValueChanged(object sender, EventArgs e)
        {
            // The picker text overrides any preset, and all three preset buttons are unchecked so
            // none of them looks active.
            begin_date = dtpStartTime.Text;//保存起始日期
            rbDay.Checked = false;
            rbWeek.Checked = false;
            rbMonth.Checked = false;
        }

        //终止时间选择器
        private void dtpEndTime_ValueChanged(object sender, EventArgs e)
        {
            end_date = dtpEndTime.Text + " 23:59:59";
            rbDay.Checked = false;
            rbWeek.Checked = false;
            rbMonth.Checked = false;
        }
        #endregion

        /// <summary>
        /// 自选文件下载按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSub_Click(object sender, EventArgs e)
        {
            // The advanced panel is hidden before the download threads start.
            HideAdvanced();
            RunThread();//分线程执行
        }

        /// <summary>
        /// 用来用户登陆
        /// </summary>
        private void DisConfim()
        {
            //清除浏览器Cookie
            StrUtils.DeleteCookie();
            // Cookies are deleted first, so the login page opens without a previous session.
            inputConfim.webBrowser1.Navigate("http://weibo.com/login.php?url=http://weibo.com/k/%25E7%25A4%25BA%25E4%25BE%258B&Refer=STopic_box");
            // ShowDialog blocks until the login dialog closes.
            inputConfim.ShowDialog();
        }

        //用来登陆微博
        private void LoginHttp()
        {
            // Fills the login form already loaded in webBrowser4 and submits it. If the page or
            // any of the three elements is missing, a null reference is thrown.
            webBrowser4.Document.GetElementById("loginname").SetAttribute("value", "user@mail.example");
            webBrowser4.Document.GetElementById("password").SetAttribute("value",
                "YOUR_PASSWORD");
            webBrowser4.Document.GetElementById("login_submit_btn").InvokeMember("click");
        }

        /* <summary>
         * 功能 ： 小型分线程执行
         * </summary> */
        private void ThreadSubs(ValueType sSubThreadEc)
        {
            //分线程执行下载任务
            ParameterizedThreadStart threadStart = null;
            threadStart = new ParameterizedThreadStart(DownloadThread);
            threadExecute = new Thread(threadStart);
            // The new thread receives the value as DownloadThread's argument. threadExecute always
            // points at the most recently started thread.
            threadExecute.Start(sSubThreadEc);
        }
            

        private void ThreadWork()
        {            
            // Copies the shared keyword list into the static field of the downloader for the
            // selected tab and hands it btnTest as its completion button (film and TV get the
            // keyword with the download job).
            switch (tbcSearch.SelectedIndex)
            {
                case 0://自选文件下载
                case 1://自定义检索
                    // Tabs 0 and 1 both use WebDownLoad, and they share btnTest as its completion
                    // button.
                    webDownload.btnFinish = btnTest;//让类WebDownLoad的btnFinish指向btnTest
                    WebDownLoad.aryKeyWords = aryKeyWords;
                    break;
                case 2://博客检索
                    blogWebDownload.btnFinish = btnTest;
                    BlogWebDownLoad.aryKeyWords = aryKeyWords;
                    break;
                case 3://论坛检索
                    bbsWebDownLoad.btnFinish = btnTest;
                    BbsWebDownLoad.aryKeyWords=aryKeyWords;
                    break;
                case 4://广播新闻
                    radioWebDownLoad.btnFinish = btnTest;
                    RadioWebDownLoad.aryKeyWords = aryKeyWords;
                    break;
                case 5:
                case 6:
                    filmTvWebDownLoad.btnFinish = btnTest;
                    break;
                case 7:
                    // The Weibo downloader also receives btnTest as its test button before its
                    // keywords are set.
                    weiboWebDownLoad.btnTests = btnTest;//让类WeiboWebDownLoad的btnTests指向btnTest
                    WeiboWebDownLoad.aryKeyWords = aryKeyWords;
                    break;
            }

        }
    }
}
