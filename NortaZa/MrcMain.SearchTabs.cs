/*
 * Drives the search tabs of the main form. Switching tabs picks the focused keyword box, the
 * Enter-key button and the visible result list. Every keyword box is mirrored into the others, and
 * the date presets and pickers fill the shared begin_date and end_date. Each search button ends in
 * RunThread, which checks the login and keyword, stops a paused run and starts the work method on
 * a new thread; btnPause_Click and btnExit_Click then steer that run through CommonData's flags
 * and reset events. Results sit in aryWebPage and are shown one page at a time, and pageIndex *
 * listViewCount maps a list row back to its WebPage.
 */
using System;
using System.Threading;
using System.Security;
using System.Data.OleDb;
using System.Security.Principal;
using Crownwood.DotNetMagic.Controls;
using System.Runtime.Serialization.Formatters.Binary;

namespace NortaZa
{
    /// <summary>
    /// Form 的摘要说明。
    /// </summary>
    public partial class MrcMain : System.Windows.Forms.Form
    {

        #region 窗体选择变化
        /// <summary>
        /// Works from the selected index, not from the page objects passed in. Each case focuses
        /// that tab's keyword box and makes its search button the form's AcceptButton, so Enter
        /// searches on that tab. News, blog and bbs all show lvNews, radio shows lvRadio and weibo
        /// shows lvWeibo. Indexes 5 and 6 only move focus and the Enter button and leave list
        /// visibility as it was.
        /// </summary>
        private void tbcSearch_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            // The cases mix the literal indexes 0, 5 and 6 with enumSearchTabpage values.
            // PageSelect and the open and copy handlers switch on the same mapping, so a change to
            // the tab order must be made in all of them.
            switch (tbcSearch.SelectedIndex)
            {
                case 0:
                    if (txtAllKeys.Visible)
                    {
                        txtAllKeys.Focus();  //给搜索词的文本框以焦点
                    }
                    this.AcceptButton = btnSub;  //按enter键来搜索 
                    break;
                case (int)enumSearchTabpage.news:
                    txtNetAllKeys.Focus();
                    this.AcceptButton = btNetSearch;
                    lvNews.Visible = true;
                    lvRadio.Visible = false;
                    lvFilm.Visible = false;
                    break;
                case (int)enumSearchTabpage.blog:
                    txtBlogKeyWord.Focus();
                    this.AcceptButton = btBlogSub;
                    lvNews.Visible = true;
                    lvRadio.Visible = false;
                    lvFilm.Visible = false;
                    break;
                case (int)enumSearchTabpage.bbs:
                    txtBbsKeyWord.Focus();
                    this.AcceptButton = btBbsSub;
                    lvNews.Visible = true;
                    lvRadio.Visible = false;
                    lvFilm.Visible = false;
                    break;
                case (int)enumSearchTabpage.radio:
                    System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                    txtRadioKeyWord.Focus();
                    this.AcceptButton = btRadioSub;
                    // Entering the radio tab puts iRadioLen back to -1, the same value
                    // radAllTime_CheckedChanged sets, so an earlier short, middle or long choice
                    // does not carry over.
                    iRadioLen = -1;
                    lvNews.Visible = false;
                    lvRadio.Visible = true;
                    lvFilm.Visible = false; 
                    break;
                case 5:
                    txtFilmKeyWord.Focus();
                    this.AcceptButton = btFilmSub;
                    break;
                case 6:
                    txtTvKeyWord.Focus();
                    this.AcceptButton = btTvSub;
                    break;
                case (int)enumSearchTabpage.weibo:
                    lvNews.Visible = false;
                    lvRadio.Visible = false;
                    lvFilm.Visible = false; 
                    lvWeibo.Visible = true;
                    break;
            }
        }
        #endregion

        #region 选择平台

        #region 选择节点
        /// <summary>
        /// Keeps parent and child check boxes in step after a mouse click. A node with children
        /// pushes its own checked state down to its direct children. A leaf ticks its parent only
        /// when every sibling, itself included, is checked: with three children of which two are
        /// ticked, ticking the third makes the loop see all three and sets b true, while one
        /// unticked child stops the loop with b false.
        /// </summary>
        private void tvPrintMedia_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            #region 判断节点集合
            try
            {
                //如果TreeNode的集合大于0则说明要选择的节点不是子节点
                if (e.Node.Nodes.Count > 0)
                {
                    //如果TreeNode当前状态为选择状态
                    if (e.Node.Checked)
                    {
                        //把父节点下的所有子节点都给选中
                        foreach (System.Windows.Forms.TreeNode nd in e.Node.Nodes)
                        {
                            // Only direct children are set. Setting Checked in code does not raise
                            // NodeMouseClick, so grandchildren are not visited.
                            nd.Checked = true;
                        }
                    }
                    //如果为非选中状态
                    else
                    {
                        //把父节点下的所有子节点都取消选中 
                        foreach (System.Windows.Forms.TreeNode nd in e.Node.Nodes)
                        {
                            nd.Checked = false;
                        }
                    }
                }
                //如果是子节点则执行此语句
                else
                {
                    //定义布尔变量b,默认为false
                    bool b = false;

                    //给父节点下可用的子节点循环
                    foreach (System.Windows.Forms.TreeNode nd in e.Node.Parent.Nodes)
                    {
                        //如果如果父节点下的TreeNode选中则执行
                        if (nd.Checked == true)
                        {
                            //给布尔变量赋值true
                            b = true;
                        }
                        //如果不满足以上的条件就赋值false
                        else
                        {
                            b = false;
                            //循环结束
                            break;
                        }
                    }
                    //把父节点下的是否选中状态赋值为布尔变量的值
                    e.Node.Parent.Checked = b;
                }
            }
            #endregion

            #region 异常处理
            catch (Exception ex)
            {
                // The exception message and stack trace are sent by email together with the
                // current keyword, and the exception is otherwise swallowed so the form keeps
                // running.
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "<smtp-password>");
            }
            #endregion
        }
        #endregion
        #endregion

        #region 25种的功能
        /// <summary>
        /// 网络新闻搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNetSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The advanced panels are collapsed before RunThread, which does all the login and
                // keyword checks.
                HideAdvanced();
                RunThread();
            }
            catch (Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "<smtp-password>");
            }
        }

        /// <summary>
        /// 隐藏高级功能面板
        /// </summary>
        private void HideAdvanced()
        {
            // The net, bbs and radio search buttons call this before RunThread; the blog, film and
            // tv buttons do not. It renames the third display tab and hides the four advanced
            // panels.
            tbcDis.TabPages[2].Title = "显示";

            pNetMedia.Visible = false;
            pBlog.Visible = false;
            pBbs.Visible = false;
            pRadio.Visible = false;
        }

        private void  txtAllKeys_TextChanged(object sender, System.EventArgs e)
        {
            // KeyWordChange copies the text into every keyword box, so typing on any tab updates
            // txtKeyWord, which is what RunThread reads.
            this.KeyWordChange(((System.Windows.Forms.TextBox)sender).Text);
        }

        private void  dtpNetStartTime_ValueChanged(object sender, System.EventArgs e)
        {
            // Stores the picker's displayed text, so the format follows the picker's Format
            // setting; the blog and bbs pickers instead format Value as yyyy-MM-dd.
            begin_date = dtpNetStartTime.Text;
            // The net presets react to Click, not CheckedChanged. Unticking them here therefore
            // does not run OneDay, OneWeek or OneMonth, and the begin_date set just above stays.
            rbNetDay.Checked = false;
            rbNetWeek.Checked = false;
            rbNetMonth.Checked = false;
        }
        private void  dtpNetEndTime_ValueChanged(object sender, System.EventArgs e)
        {
            // The 23:59:59 suffix makes the range cover the whole end day rather than stop at its
            // first instant.
            end_date = dtpNetEndTime.Text + " 23:59:59";
            rbNetDay.Checked = false;
            rbNetWeek.Checked = false;
            rbNetMonth.Checked = false;
        }
        private void  rbNetDay_Click(object sender, System.EventArgs e)
        {
            // Every tab's day, week and month presets call the same OneDay, OneWeek and OneMonth.
            OneDay();
        }
        private void  rbNetWeek_Click(object sender, System.EventArgs e)
        {
            OneWeek();
        }
        private void  rbNetMonth_Click(object sender, System.EventArgs e)
        {
            OneMonth();
        }

        private void rbColumn_CheckedChanged(object sender, EventArgs e)
        {
            // Changes only the series named Series1 of chart1; chart2 and chart3 keep their type.
            // The handler does not read Checked, so it also runs when the button is unticked.
            this.chart1.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            this.chart1.Update();
        }

        private void rbLine_CheckedChanged(object sender, EventArgs e)
        {
            this.chart1.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            this.chart1.Update();
        }

        private void rbBlogDay_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unlike the net presets, the blog, bbs, film, radio and tv presets use
            // CheckedChanged, so they run both when ticked and when unticked.
            OneDay();
        }

        private void rbBlogWeek_CheckedChanged(object sender, System.EventArgs e)
        {
            OneWeek();
        }

        private void rbBlogMonth_CheckedChanged(object sender, System.EventArgs e)
        {
            OneMonth();
        }

        private void dtpBlogStartTime_ValueChanged(object sender, System.EventArgs e)
        {
            rbBlogDay.Checked = false;
            rbBlogWeek.Checked = false;
            rbBlogMonth.Checked = false;
            // Unticking a preset raises its CheckedChanged, which rewrites the range: the picked date comes after.
            begin_date = dtpBlogStartTime.Value.ToString("yyyy-MM-dd");
        }

        private void dtpBlogEndTime_ValueChanged(object sender, System.EventArgs e)
        {
            rbBlogDay.Checked = false;
            rbBlogWeek.Checked = false;
            rbBlogMonth.Checked = false;
            // end_date is written after the three unticks, so any range a preset handler writes
            // during them is replaced by the picked day up to 23:59:59.
            end_date = dtpBlogEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59";
        }

        private void btBlogSub_Click(object sender, System.EventArgs e)
        {
            // Starts a blog search without hiding the advanced panels.
            RunThread();
        }

        private void txtBlogKeyWord_TextChanged(object sender, System.EventArgs e)
        {
            this.KeyWordChange(((System.Windows.Forms.TextBox)sender).Text);
        }

        private void rbBbsDay_CheckedChanged(object sender, System.EventArgs e)
        {
            OneDay();
        }

        private void rbBbsWeek_CheckedChanged(object sender, System.EventArgs e)
        {
            OneWeek();
        }

        private void rbBbsMonth_CheckedChanged(object sender, System.EventArgs e)
        {
            OneMonth();
        }

        private void dtpBbsStartTime_ValueChanged(object sender, System.EventArgs e)
        {
            rbBbsDay.Checked = false;
            rbBbsWeek.Checked = false;
            rbBbsMonth.Checked = false;
            // Unticking a preset raises its CheckedChanged, which rewrites the range: the picked date comes after.
            begin_date = dtpBbsStartTime.Value.ToString("yyyy-MM-dd");
        }

        private void dtpBbsEndTime_ValueChanged(object sender, System.EventArgs e)
        {
            rbBbsDay.Checked = false;
            rbBbsWeek.Checked = false;
            rbBbsMonth.Checked = false;
            end_date = dtpBbsEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59";
        }

        private void txtBbsKeyWord_TextChanged(object sender, System.EventArgs e)
        {
            KeyWordChange(((System.Windows.Forms.TextBox)sender).Text);
        }

        private void btBbsSub_Click(object sender, System.EventArgs e)
        {
            // As with the net button, the advanced panels are hidden before the search starts.
            HideAdvanced();
            RunThread();
        }

        private void rbFilmDay_CheckedChanged(object sender, System.EventArgs e)
        {
            OneDay();
        }

        private void rbFilmWeek_CheckedChanged(object sender, System.EventArgs e)
        {
            OneWeek();
        }

        private void rbFilmMonth_CheckedChanged(object sender, System.EventArgs e)
        {
            OneMonth();
        }

        private void rbRadioDay_CheckedChanged(object sender, System.EventArgs e)
        {
            OneDay();
        }

        private void rbRadioWeek_CheckedChanged(object sender, System.EventArgs e)
        {
            OneWeek();
        }

        private void rbRadioMonth_CheckedChanged(object sender, System.EventArgs e)
        {
            OneMonth();
        }
        private void txtFilmKeyWord_TextChanged(object sender, System.EventArgs e)
        {
            KeyWordChange(((System.Windows.Forms.TextBox)sender).Text);
        }

        private void rbTvDay_CheckedChanged(object sender, System.EventArgs e)
        {
            OneDay();
        }

        private void rbTvWeek_CheckedChanged(object sender, System.EventArgs e)
        {
            OneWeek();
        }

        private void rbTvMonth_CheckedChanged(object sender, System.EventArgs e)
        {
            OneMonth();
        }

        private void txtTvKeyWord_TextChanged(object sender, System.EventArgs e)
        {
            KeyWordChange(((System.Windows.Forms.TextBox)sender).Text);
        }

        private void txtRadioKeyWord_TextChanged(object sender, System.EventArgs e)
        {
            KeyWordChange(((System.Windows.Forms.TextBox)sender).Text);
        }

        private void btTv_Click(object sender, System.EventArgs e)
        {
            // RunThread takes no arguments, so nothing about which button was clicked reaches the
            // search itself.
            RunThread();
        }

        private void btFilm_Click(object sender, System.EventArgs e)
        {
            RunThread();
        }
        #endregion

      
        /// <summary>
        /// 显示广播电视台首页
        /// </summary>
        private void DisRadioHead(System.Windows.Forms.WebBrowser wb)
        {
            // Each call builds a new RadioDisplay to render into the given browser; no reference
            // to it is kept.
            RadioDisplay disp =null;
            disp= new RadioDisplay();
            disp.DisHeadRadio(wb);
        }

        /// <summary>
        /// 关键词同步更改
        /// </summary>
        /// <param name="keyWords"></param>
        private void KeyWordChange(string keyWords)
        {
            // Copies one keyword into all eight keyword boxes, txtKeyWord included. Whichever tab
            // the user typed on, RunThread then reads the same text.
            txtAllKeys.Text = keyWords;
            txtNetAllKeys.Text = keyWords;

            txtBlogKeyWord.Text = keyWords;

            txtBbsKeyWord.Text = keyWords;

            txtRadioKeyWord.Text = keyWords;

            txtFilmKeyWord.Text = keyWords;

            txtTvKeyWord.Text = keyWords;

            this.txtKeyWord.Text = keyWords;
        }

        /// <summary>
        /// 可用次数检测
        /// </summary>
        /// <returns></returns>
        public bool VerifyCount()
        {
            // Decides whether a search may go ahead and writes a greeting with the remaining
            // allowance into lbHello. It returns false when logstate is -1 after loading, after
            // prompting and opening the renewal handler. It also returns false when the free count
            // is used up and the balance is below one paid search, after opening the top-up
            // handler. In every other case it returns true, including every case while
            // CommonData.bLoadComplete is still false.
            bool bflag = false;
            int BeadMint = 0;
            // BeadMint is how many paid searches the balance covers, truncated by the int cast: a
            // balance of 10 at 3 per search gives 3.
            BeadMint = (int)(((sUser)user).abalances / ((sUser)user).timesbeyondprice);
            DateTime nowTime = System.DateTime.Now;
            // logstate is held as a string and parsed here, so a non-numeric value throws.
            if (int.Parse(((sUser)user).logstate) == -1 && CommonData.bLoadComplete)
            {
                账户续卡toolStripMenuItem.Visible = true;
                System.Windows.Forms.MessageBox.Show("请续卡!");
                // The renewal menu handler is invoked directly with a placeholder sender and empty
                // arguments.
                账户续卡toolStripMenuItem_Click(new object(), new System.EventArgs());
                bflag = false;
            }
            else
            {
                if (((sUser)user).surplustimes > 0)
                {
                    lbHello.Text = "欢迎" + ((sUser)user).aname + "来到搜索基地，您目前的搜索次数还有" + ((sUser)user).surplustimes + "次。今天是" + nowTime.ToString("yyyy.MM.dd. dddd");
                }
                else if (((sUser)user).abalances >= ((sUser)user).timesbeyondprice && CommonData.bLoadComplete)
                {
                    lbHello.Text = "欢迎" + ((sUser)user).aname + "来到搜索基地，您目前的规定次数已用完；" + ((sUser)user).timesbeyondprice + "元/次,余额" + ((sUser)user).abalances + "元；还有" + BeadMint + "次搜索。今天是" + nowTime.ToString("yyyy.MM.dd. dddd");
                }
                else if (((sUser)user).abalances < ((sUser)user).timesbeyondprice && CommonData.bLoadComplete)
                {
                    lbHello.Text = "欢迎" + ((sUser)user).aname + "来到搜索基地，您目前的搜索次数已用完!余额" + ((sUser)user).abalances + "元；余额不足!请充值!今天是" + nowTime.ToString("yyyy.MM.dd. dddd");

                    System.Windows.Forms.MessageBox.Show("您目前的搜索次数已用完!余额不足!请充值!");
                    账户充值ToolStripMenuItem_Click(new object(), new System.EventArgs());
                    bflag = false;
                    return bflag;
                }
                // Reached when free searches remain, when the balance covers at least one paid
                // search, or when loading has not completed.
                bflag = true;
            }
            return bflag;
        }
        
        /// <summary>
        /// 执行线程
        /// </summary>
        public void RunThread()
        {
            ThreadStart ts = null;
            HttpWebData httpCookie= null;
           
            // isRun is cleared before any check, so even a refused search leaves it false.
            isRun = false;
            if (userID > 0)
            {
                httpCookie = new HttpWebData();
                // The search is refused when the user's stored login id string differs from the
                // one held in CommonData.
                if (!((sUser)user).loginidstring.Equals(CommonData.loginidstring))
                {
                    System.Windows.Forms.MessageBox.Show("也许你在另一台机器已登录!请退出后重新登录.");
                    return;
                }
                keyWord = this.txtKeyWord.Text.Trim();
                // The placeholder prompt text counts as empty, so a box still showing the hint
                // cannot start a search.
                if (keyWord == "" || keyWord.Equals("请输入关键词/股票代码/股票简称"))
                {
                    System.Windows.Forms.MessageBox.Show("关键词不能为空!");
                    return;
                }
                tempKeyWord = keyWord;
                if (stopFlag)
                {
                    btnExit_Click(btnExit, EventArgs.Empty);//暂停中的检索先停止，等它结束，新的检索不与它并行
                    OperateEngine.WaitDownLoad(threadExecute);
                }
                // isExit must go back to false before the new thread starts, because the stop just
                // above, or any earlier stop, left it true.
                CommonData.isExit = false;
                this.panelPause.Visible = true;
                this.progressBar1.Visible = true;

                // timer2 and the start time are set together; btnPause_Click and btnExit_Click
                // disable timer2 again.
                this.timer2.Enabled = true;
                Times.setStartTime();
                ts = new ThreadStart(this.work);
                threadMain = new Thread(ts);
                threadMain.Name = "fenreza";
                threadMain.Start();
            }
            else
            {
                // With no logged-in user the login dialog runs first. The call repeats only when
                // login yields a positive userID and txtKeyWord is not empty, so a failed or
                // cancelled login ends here.
                this.LoginSub();
                if (userID > 0 && this.txtKeyWord.Text != "")
                {
                    this.RunThread();
                    return;
                }
            }
        }
     
        /// <summary>
        /// 登录
        /// </summary>
        public void LoginSub()
        {
            Login login = null;
            login = new Login();
            login.ShowInTaskbar = false; //让登录窗体在任务栏不出现
            // ShowDialog blocks until the login form closes. userID and user are then copied from
            // it whatever the outcome, and RunThread tests userID > 0 to see whether login
            // succeeded.
            login.ShowDialog();
            userID = login.userID;
            user = login.user;
        }

        private void  txtNetAllKeys_TextChanged(object sender, System.EventArgs e)
        {
            KeyWordChange(((System.Windows.Forms.TextBox)sender).Text);
        }

        private void btRadioSub_Click(object sender, System.EventArgs e)
        {
            HideAdvanced();
            RunThread();
        }

        private void lvNews_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Shows the focused row's HTML in wbDis, wrapped in a fixed-width styled div. The list
            // index is local to the page, so the pageIndex * listViewCount offset is added: with
            // 20 rows per page, row 3 on page index 2 reads aryWebPage[43].
            int selIndex; //选择的行索引
            WebPage wp = null; 
            string sHtml = null;
            try
            {
                wp = new WebPage();
                selIndex = 0;
                //选择的行索引
                selIndex = lvNews.FocusedItem.Index;
                sHtml = "";
                if (selIndex >= 0)
                {
                    wp = (WebPage)aryWebPage[pageIndex * listViewCount + selIndex];
                    sHtml = wp.GetHtmlContent();
                    this.wbDis.DocumentText = "<div style=\"width:500px;margin-left:20%;overflow:hidden;line-height:24px;color:#656565;font-size:12px;text-indent: 24px;\">" + sHtml + "</div>";
                }
                // The display switches to its third tab when the contents option is ticked, or on
                // any search tab other than news, so blog and bbs always jump to the preview.
                if (radNetContents.Checked || tbcSearch.SelectedIndex!=(int)enumSearchTabpage.news)
                {
                   tbcDis.SelectedIndex = 2;	
                }
            }
            catch (Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "<smtp-password>");
            }
        }

        #region 广播下的查询
        private void lvRadio_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
        {
            // DrawItem is raised only in owner-draw mode; DrawDefault hands the painting of each
            // item back to the ListView.
            e.DrawDefault = true;
        }
        #endregion

        #region 影视下的查询
        private void lvFilm_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        #endregion
        private void rbShort_CheckedChanged(object sender, System.EventArgs e)
        {
            // iRadioLen holds the length class 0, 1 or 2, and -1 is set by radAllTime and by
            // entering the radio tab. playSize holds a matching duration as an hh:mm:ss string.
            iRadioLen = 0;
            playSize = "00:05:00";
        }
        private void rbMiddle_CheckedChanged(object sender, System.EventArgs e)
        {
            iRadioLen = 1;
            playSize = "00:20:00";
        }
        private void rbLength_CheckedChanged(object sender, System.EventArgs e)
        {
            iRadioLen = 2;
            playSize = "00:20:00";
        }
       
        private void lvRadio_SelectedIndexChanged(object sender, System.EventArgs e)
        { 
            try
            {
                // isDisRadio makes the RadioDisplay scroll run only on the first selection change.
                // This handler never clears the flag, so later clicks do nothing here.
                if (isDisRadio == false)
                {
                    RadioDisplay rDisp = new RadioDisplay();
                    rDisp.ScrollHeadRadio(this.wbRadioDis, aryWebPage, CommonData.filePathName);
                }
                isDisRadio = true;
            }
            catch (Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "<smtp-password>");
            }
        }

        private void radAllTime_CheckedChanged(object sender, System.EventArgs e)
        {
            iRadioLen = -1;
        }

       /// <summary>
        /// 页面分页操作
       /// </summary>
       /// <param name="isNext">是否下一页</param>
        private void PageSelect(bool isNext)
        {
           
            // Unticks the select-all, reverse and cancel boxes, then moves pageIndex one step on
            // the active tab and redraws that tab's list. Both ends are clamped: a Next from the
            // last page sets pageIndex back to pageCount - 1 and shows a message instead of
            // redrawing, and a Prev from the first page sets it to 0.
            cbSelectAll.Checked = false;
            cbReverseSelect.Checked = false;
            cbCancelAll.Checked = false;
            switch (tbcSearch.SelectedIndex)
            {
                // Case 0 has no body and falls through to the news case, so both redraw through
                // UpdateNewsView.
                case 0: //报纸
                    
                case (int)enumSearchTabpage.news://网站
                    if (isNext == true)
                    {
                        pageIndex = pageIndex + 1;
                        // Example: with pageCount 4, Next from index 3 gives 4, which equals
                        // pageCount and is put back to 3.
                        if (pageIndex == pageCount)
                        {
                            pageIndex = pageCount - 1;
                            // Only this news branch also zeroes iSameCountBak at either end.
                            iSameCountBak = 0;
                            System.Windows.Forms.MessageBox.Show("这已经是最后一页!");
                        }
                        else
                        {
                            //更新列表列表
                            UpdateNewsView(pageIndex);
                        }

                    }
                    else
                    {

                        pageIndex = pageIndex - 1;
                        if (pageIndex < 0)
                        {
                            pageIndex = 0;
                            iSameCountBak = 0;
                            System.Windows.Forms.MessageBox.Show("这已经是第一页!");

                        }
                        else
                        {
                            //更新列表列表
                            UpdateNewsView(pageIndex);
                        }
                    }
                    break;
                // Blog falls through to bbs, so both redraw lvNews through UpdateLvNews.
                case (int)enumSearchTabpage.blog://博客
                    
                case (int)enumSearchTabpage.bbs://论坛
                    if (isNext == true)
                    {

                        pageIndex = pageIndex + 1;
                        if (pageIndex == pageCount)
                        {
                            pageIndex = pageCount - 1;
                            System.Windows.Forms.MessageBox.Show("这已经是最后一页!");
                        }
                        else
                        {
                            //更新列表列表
                            UpdateLvNews(pageIndex);
                        }

                    }
                    else
                    {

                        pageIndex = pageIndex - 1;
                        if (pageIndex < 0)
                        {
                            pageIndex = 0;
                            System.Windows.Forms.MessageBox.Show("这已经是第一页!");

                        }
                        else
                        {
                            //更新列表列表
                            UpdateLvNews(pageIndex);
                        }
                    }
                    break;
                case (int)enumSearchTabpage.radio://广播
                    if (isNext == true)
                    {
                        pageIndex = pageIndex + 1;
                        
                        if (pageIndex == pageCount)
                        {
                            pageIndex = pageCount - 1;
                            System.Windows.Forms.MessageBox.Show("这已经是最后一页!");
                        }
                        else
                        {
                            //更新列表列表
                            UpdateLvRadio(pageIndex);
                        }

                    }
                    else
                    {

                        pageIndex = pageIndex - 1;
                        if (pageIndex < 0)
                        {
                            pageIndex = 0;
                            System.Windows.Forms.MessageBox.Show("这已经是第一页!");
                        }
                        else
                        {
                            //更新列表列表
                            UpdateLvRadio(pageIndex);
                        }
                    }
                    break;
                // On the film and tv tabs only Next does anything. pageIndex is not changed here:
                // UpdateLvFilm is called while pageIndex is below pageCount, and after that a
                // message says loading is complete. Prev does nothing on these tabs.
                case 5://影视
                    if (isNext == true)
                    {
                        if (pageIndex < pageCount)
                        {
                            //更新列表列表
                            UpdateLvFilm();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("数据已加载完毕!");
                        }


                    }
                    break;
                case 6:
                    if (isNext == true)
                    {
                        if (pageIndex < pageCount)
                        {
                            //更新列表列表
                            UpdateLvFilm();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("数据已加载完毕!");
                        }
                    }
                    break;
                case (int)enumSearchTabpage.weibo:
                    if (isNext == true)
                    {
                        pageIndex = pageIndex + 1;
                        if (pageIndex == pageCount)
                        {
                            pageIndex = pageCount - 1;
                            System.Windows.Forms.MessageBox.Show("这已经是最后一页!");
                        }
                        else
                        {
                            //更新列表列表
                            UpdateLvWeibo(pageIndex);
                        }

                    }
                    else
                    {

                        pageIndex = pageIndex - 1;
                        if (pageIndex < 0)
                        {
                            pageIndex = 0;
                            System.Windows.Forms.MessageBox.Show("这已经是第一页!");
                        }
                        else
                        {
                            //更新列表列表
                            UpdateLvWeibo(pageIndex);
                        }
                    }
                    break;
            }

            //显示当前的总页数和当前页
            this.labPage.Text = "总共" + pageCount + "页;当前第" + (pageIndex + 1) + "页";
        }
     
        /// <summary>
        /// 下一页点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            // Users of member type "0" with intLimit 0 cannot page forward; Prev stays allowed for
            // them.
            if (((sUser)user).mtype.Equals("0") && intLimit == 0)
            {
                System.Windows.Forms.MessageBox.Show("对不起!请升级为会员!");
            }
            else
            {
                PageSelect(true);
            }
           
        }
        /// <summary>
        /// 上一页点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrev_Click(object sender, System.EventArgs e)
        {
            PageSelect(false);
        }

        #region 更新ListView

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 打开ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Finds the selected result for the active tab. Tabs 0 and news read the grid row's
            // Tag as the index; the list-based tabs use the focused item's page-local index.
            // selIndex stays -1 when the active list is empty, and the method returns without
            // opening anything.
            int selIndex;//选择的行索引
            WebPage wp = null;
            try
            {
                selIndex = -1;
                switch (tbcSearch.SelectedIndex)
                {
                    case 0: //报纸
                       
                    case (int)enumSearchTabpage.news://新闻
                        if (dgvNews.RowCount > 0)
                        {
                            // Tag is parsed as an int, so a row without a numeric Tag throws into
                            // the catch below.
                            selIndex = int.Parse(dgvNews.CurrentRow.Tag.ToString());
                        }
                        break;
                    case (int)enumSearchTabpage.blog://博客
                        
                    case (int)enumSearchTabpage.bbs://论坛
                        if (lvNews.Items.Count > 0)
                        {
                            selIndex = lvNews.FocusedItem.Index;
                        }
                        break;
                    case (int)enumSearchTabpage.radio://广播
                        if (lvRadio.Items.Count > 0)
                        {
                            selIndex = lvRadio.FocusedItem.Index;
                        }
                        break;
                    case 5://影视
                         
                    case 6://电视剧
                        if (lvFilm.Items.Count > 0)
                        {
                            selIndex = lvFilm.FocusedItem.Index;
                        }
                        break;
                    case (int)enumSearchTabpage.weibo://微博
                        if (lvWeibo.Items.Count > 0)
                        {
                            selIndex = lvWeibo.FocusedItem.Index;
                        }
                        break;
                  
                }
                if (selIndex < 0)
                {
                    return;
                }
                wp = null;
                if (tbcSearch.SelectedIndex == 0 || tbcSearch.SelectedIndex == (int)enumSearchTabpage.news)
                {
                    // The grid's Tag value is used as a direct index into aryWebPage, with no page
                    // offset; the list tabs below add pageIndex * listViewCount.
                    wp = (WebPage)aryWebPage[selIndex];
                }
                else
                {
                    wp = (WebPage)aryWebPage[selIndex + pageIndex * listViewCount];
                }
                // Launches iexplore.exe with the page's href as its argument.
                System.Diagnostics.Process.Start("iexplore.exe", wp.href);
            }
            catch (Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "<smtp-password>");
            }
        }

        private void 复制CToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Looks up the selected result exactly as the open handler above does; only the last
            // step differs.
            int selIndex;//选择的行索引
            WebPage wp = null;
            try
            {
                selIndex = -1;
                switch (tbcSearch.SelectedIndex)
                {
                    case 0: //报纸
                        
                    case (int)enumSearchTabpage.news://新闻
                        if (dgvNews.RowCount > 0)
                        {
                            selIndex = int.Parse(dgvNews.CurrentRow.Tag.ToString());
                        }
                        break;
                    case (int)enumSearchTabpage.blog://博客
                        
                    case (int)enumSearchTabpage.bbs://论坛
                        if (lvNews.Items.Count > 0)
                        {
                            selIndex = lvNews.FocusedItem.Index;
                        }
                        break;
                    case (int)enumSearchTabpage.radio://广播
                        if (lvRadio.Items.Count > 0)
                        {
                            selIndex = lvRadio.FocusedItem.Index;
                        }
                        break;
                    case 5://影视
                        
                    case 6://电视剧
                        if (lvFilm.Items.Count > 0)
                        {
                            selIndex = lvFilm.FocusedItem.Index;
                        }
                        break;
                    case (int)enumSearchTabpage.weibo://微博
                        if (lvWeibo.Items.Count > 0)
                        {
                            selIndex = lvWeibo.FocusedItem.Index;
                        }
                        break;
                  
                }
                if (selIndex < 0)
                {
                    return;
                }
                wp = null;
                if (tbcSearch.SelectedIndex == 0 || tbcSearch.SelectedIndex == (int)enumSearchTabpage.news)
                {
                    wp = (WebPage)aryWebPage[selIndex];
                }
                else
                {
                    wp = (WebPage)aryWebPage[selIndex + pageIndex * listViewCount];
                }
                // Passing true to SetDataObject keeps the address on the clipboard after the
                // application exits.
                System.Windows.Forms.Clipboard.SetDataObject(wp.href, true);
            }
            catch (Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "<smtp-password>");
            }
        }
        #endregion

        #region 停止、继续、扩展、退出
                /// <summary>
        /// 暂停与继续搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPause_Click(object sender, System.EventArgs e)
        {
            // Toggles on stopFlag. Pausing sets CommonData.isStop and resets manualEvents and the
            // first threadCount entries of mreEvents, so a thread waiting on them blocks at its
            // next wait. It also hides the progress bar, stops both timers and stores the elapsed
            // ticks in Times.stopTime. mreEvents must hold at least threadCount events.
            if (stopFlag == false)
            {
                #region 暂停
                CommonData.isStop = true;
                CommonData.manualEvents.Reset();
                for (int i = 0; i < CommonData.threadCount; i++)
                {
                    CommonData.mreEvents[i].Reset(); 
                }
                this.progressBar1.Visible = false;
                timer1.Enabled = false;
                timer2.Enabled = false;
                Times.stopTime = Times.span.Ticks;
                btnPause.Text = "继续";
                stopFlag = true;
                #endregion
            }
            else
            {
                #region 继续
                //开始时间
                Times.setStartTime();
        

                // Resuming restarts the clock, clears isStop, sets every event reset above, shows
                // the progress bar again and re-enables timer2; timer1 is not re-enabled here.
                CommonData.isStop = false;
                CommonData.manualEvents.Set();
                for (int i = 0; i < CommonData.threadCount; i++)
                {
                    CommonData.mreEvents[i].Set();
                }
                this.progressBar1.Visible = true;

                timer2.Enabled = true;


                timer2.Enabled = true;
                btnPause.Text = "暂停";
                stopFlag = false;
                #endregion
            }
        }

        /// <summary>
        /// 停止搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // isExit is raised before a paused run is resumed, so that released threads already
            // see it. The clock is then zeroed, timer2 stopped and the UI thread waits for the
            // worker threads before re-enabling the search controls.
            CommonData.isExit = true;
            if (stopFlag)
            {
                btnPause_Click(sender, e);//暂停中的线程继续，才会见到isExit而结束
            }
            Times.stopTime = 0;
            Times.setStartTime();
            timer2.Enabled = false;
            try
            {
                // Spins on the UI thread, pumping messages with DoEvents, until neither threadMain
                // nor threadExecute reports exactly Running. A thread that is blocked or sleeping
                // counts as finished for this check.
                while (true)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (threadMain != null && threadMain.ThreadState == ThreadState.Running)
                    {
                        continue;
                    }
                    if (threadExecute != null && threadExecute.ThreadState == ThreadState.Running)
                    {
                        continue;
                    }
                    break;
                }
                for (int i = 0; i < CommonData.threadCount && CommonData.downloadThreads != null && CommonData.downloadThreads[i] != null && CommonData.downloadThreads[i].ThreadState == ThreadState.Running; i++)
                {
                    i = i == 0 ? 0 : (i - 1);
                }
            }
            catch (System.Exception er )
            {
                // Errors while waiting are shown in a message box, not emailed, and the controls
                // below are re-enabled anyway.
                System.Windows.Forms.MessageBox.Show(er.Message + er.StackTrace);
            }
            splitContainer3.Panel1.Enabled = true;
            tbcSearch.Enabled = true;
            progressBar1.Visible = false;
            panelPause.Visible = false;
            txtKeyWord.Enabled = true;
            btnSearch.Enabled = true;
            tbcDis.Enabled = true;
            labAdvance.Enabled = true;
            labShowMessage.Visible = false;
            progressBar1.Visible = false;
        }
        #endregion

        #region  时间范围
        private void rbAllTime_CheckedChanged(object sender, System.EventArgs e)
        {
            // AllDay runs on every change of this button, including when it is unticked.
            AllDay();
        }
        #endregion

        #region ListView选中事件

        private void lvNews_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Copies a list item's check box into its WebPage's checked flag. Nothing happens when
            // lvNews is empty.
            bool bSelected = false;
            WebPage wp = null;
            if (lvNews.Items.Count > 0)
            {
                wp = new WebPage();
                int selIndex = 0; //选择的索引
                bSelected = false;
                //如果某一行被选中了
                if (e.Item.Checked)
                {
                    bSelected = true;
                }
                else
                {
                    bSelected = false;
                }
                // Maps the page-local item index to aryWebPage: with 20 rows per page, ticking row
                // 5 on page index 1 updates aryWebPage[25].
                selIndex = pageIndex * listViewCount + e.Item.Index;
                //给已选中的对象赋值 
                wp = (WebPage)aryWebPage[selIndex];

                //设置选中的状态
                wp.SetIsChecked(bSelected);
            }
        }
        #endregion


        #region 导出Word
        private void pWord_Click(object sender, System.EventArgs e)
        {
            string tempPath;
            ExportOption exportForm;
            tempPath = null;
            exportForm = null;

            // Set to true on this Word path before any check, even when login is then required.
            wordOrExcel = true;
            if (userID > 0)
            {
                tempPath = System.IO.Path.GetTempPath(); // 本机临时目录，图表图片放在这里
                try
                {
                    // Saves the three charts as JPEG files in the temp folder, which ExportWord
                    // later hands to CreateWord. Any failure is ignored and the export goes on.
                    this.chart1.SaveImage(tempPath + "chart1.jpg", System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg);
                    this.chart2.SaveImage(tempPath + "chart2.jpg", System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg);
                    this.chart3.SaveImage(tempPath + "chart3.jpg", System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg);
                }
                catch (Exception)
                {
                }
                // Users of member type "0" with intLimit 0 skip the option dialog and export with
                // intExport 0, after a message that only part of the data will go out.
                if (((sUser)user).mtype.Equals("0") && intLimit == 0)
                {
                    System.Windows.Forms.MessageBox.Show("您现在只能导出部分数据,请升级为会员!");
                    intExport = 0;
                }
                else
                {
                    exportForm = new ExportOption();

                    exportForm.ShowDialog();
                    // Cancelling the options dialog re-enables both export buttons and returns
                    // before the save dialog.
                    if (!exportForm.isCancel)
                    {
                        intExport = exportForm.intCheckOption;

                    }
                    else
                    {
                        progressBar1.Visible = false;
                        pExcel.Enabled = true;
                        pWord.Enabled = true;
                        return;
                    }
                }
                saveFileDialog1.Filter = "Word files (*.doc)|*.doc";
                // FileName is cleared first, so a cancelled save dialog leaves it empty and the
                // check below skips the export.
                saveFileDialog1.FileName = "";
                saveFileDialog1.ShowDialog();

                filePath = saveFileDialog1.FileName;
                if (filePath != "" && !filePath.Equals("") && filePath != string.Empty)
                {
                    labShowMessage.Text = "正在导出...";
                    // The export runs on backgroundWorker1, given the argument 2000, and the
                    // progress bar is shown.
                    backgroundWorker1.RunWorkerAsync(2000); //启动 Word应用程序
                    progressBar1.Visible = true;
                }
            }
            else
            {
                this.LoginSub();
            }
        }
        /// <summary>
        /// 导出word
        /// </summary>
        private void ExportWord()
        {
            // Builds the Word file at filePath from aryWebPage, using the option in intExport and
            // the chart images in the temp folder, and hands SaveWordPoi the cancel button as
            // btnFinish. Errors are both shown and emailed. Whether or not it fails, the progress
            // bar is hidden, both export buttons are re-enabled, the message is cleared, the
            // worker is asked to cancel and the cancel button is hidden.
            string tempPath;
            SaveWordPoi sw;
            tempPath = null;
            sw = null;
            tempPath = System.IO.Path.GetTempPath(); // 本机临时目录，图表图片放在这里
            try
            {
                sw = new SaveWordPoi();
                sw.btnFinish = btnCancel;
                sw.CreateWord(tempPath, filePath, "", "", "", aryWebPage, intExport);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + ex.StackTrace);
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "errors@mail.example", "errors@mail.example", "errors@mail.example", "<smtp-password>");
            }
            progressBar1.Visible = false;
            pExcel.Enabled = true;
            pWord.Enabled = true;
            labShowMessage.Text = "";
            backgroundWorker1.CancelAsync();
            btnCancel.Visible = false;
        }
        #endregion

        /// <summary>
        /// 按站点名查找树节点
        /// </summary>
        public void SearchTvKind(System.Windows.Forms.TreeView theTreeView, System.Windows.Forms.TreeNodeCollection nodes, string kind)
        {
            AdvancedOption.SearchTvKind(theTreeView, nodes, kind);
        }

        private void txtNetSite_TextChanged(object sender, EventArgs e)
        {
            // An empty site box collapses the whole tree; otherwise the trimmed text is searched
            // from the root nodes through AdvancedOption.SearchTvKind.
            if (txtNetSite.Text == "")
            {
                tvNetMedia.CollapseAll();
            }
            else
            {
                SearchTvKind(tvNetMedia, tvNetMedia.Nodes, txtNetSite.Text.Trim());
            }
        }
    }//end MrcMain
}
