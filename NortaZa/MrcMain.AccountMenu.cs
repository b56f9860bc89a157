/*
 * Handles the main window's menu, button, grid and list events. Account menus open a modal
 * ManagerUser dialog whose embedded browser loads a service page, while help and news links start
 * Internet Explorer. Every account handler first checks userID and calls LoginSub when it is not
 * positive; otherwise it passes the logged-in account by casting user to sUser for aid, aname and
 * loginidstring. The news grid and both list views map a clicked entry back to a WebPage in
 * aryWebPage: the grid uses each row's Tag, and the lists use pageIndex and listViewCount. Those
 * values must stay in step with what is on screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using ListViewItem = System.Windows.Forms.ListViewItem;
using ColumnHeader = System.Windows.Forms.ColumnHeader;

namespace NortaZa
{
    /// <summary>
    /// Summary description for MrcMain.
    /// </summary>
    public partial class MrcMain : Form
    {
        //账户充值
        private void 账户充值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagerUser fm = null;
            // A positive userID marks a logged-in session; otherwise the login flow runs instead
            // of the dialog.
            if (userID > 0)
            {
                fm = new ManagerUser();
                fm.user = user;
                fm.labTitle.Text = "账户充值";
                // The top-up page receives the account identity from the desktop session through
                // aid, mname (taken from aname) and loginidstring.
                fm.webBrowser1.Navigate(CommonData.sHttp + "pay/payTypeChose.jsp?aid=" + ((sUser)user).aid + "&mname=" + ((sUser)user).aname + "&loginidstring=" + ((sUser)user).loginidstring);
                fm.ShowInTaskbar = false;
                // ShowDialog keeps the main window blocked until the page dialog is closed, which is
                // then disposed with its browser.
                fm.ShowDialog();
                fm.Dispose();
            }
            else
            {
                LoginSub();
            }

        }
        //账户换卡
        private void 账户换卡toolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagerUser fm = null;
            if (userID > 0)
            {
                fm = new ManagerUser();
                fm.user = user;
                fm.labTitle.Text = "账户换卡";
                // Card change and renewal go to the same action; only actionType differs, change
                // here and continue below.
                fm.webBrowser1.Navigate(CommonData.sHttp + "productuse/NumProcessingAction.do?actionType=change&aid=" + ((sUser)user).aid + "&mname=" + ((sUser)user).aname + "&loginidstring=" + ((sUser)user).loginidstring);
                fm.ShowInTaskbar = false;
                fm.ShowDialog();
                fm.Dispose();
            }
            else
            {
                LoginSub();
            }

        }
        //账户续卡
        private void 账户续卡toolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagerUser fm = null;
            if (userID > 0)
            {
                fm = new ManagerUser();
                fm.user = user;
                fm.labTitle.Text = "账户续卡";
                fm.webBrowser1.Navigate(CommonData.sHttp + "productuse/NumProcessingAction.do?actionType=continue&aid=" + ((sUser)user).aid + "&mname=" + ((sUser)user).aname + "&loginidstring=" + ((sUser)user).loginidstring);
                fm.ShowInTaskbar = false;
                fm.ShowDialog();
                fm.Dispose();
            }
            else
            {
                LoginSub();
            }
        }
        //账户密码修改
        private void 密码修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagerUser fm = null;
            if (userID > 0)
            {
                fm = new ManagerUser();
                fm.user = user;
                // Unlike the top-up and card handlers, this one also sets the window caption, not
                // just labTitle.
                fm.Text = "密码修改";
                fm.labTitle.Text = "密码修改";
                // The password page uses other parameter names: aid goes as uid and loginidstring
                // as designation, and aname is not sent.
                fm.webBrowser1.Navigate(CommonData.sHttp + "/jsp/accountUpdateKey/accountUpdateKey.jsp?uid=" + ((sUser)user).aid + "&designation=" + ((sUser)user).loginidstring);
                fm.ShowInTaskbar = false;
                fm.ShowDialog();
                fm.Dispose();
            }
            else
            {
                LoginSub();
            }
        }
        //账户会员管理
        private void 会员管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagerUser fm = null;
            if (userID > 0)
            {
                fm = new ManagerUser();
                fm.user = user;
                fm.Text = "会员管理";
                fm.labTitle.Text = "会员管理";
                // The membership page gets no account parameters, so only the userID check ties it
                // to the session.
                fm.webBrowser1.Navigate(CommonData.sHttp + "/member/login/login.jsp");
                fm.ShowInTaskbar = false;
                fm.ShowDialog();
                fm.Dispose();
            }
            else
            {
                LoginSub();
            }
        }
     
        //在线升级
        private void 在线升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LiveUpdata();
        }

        //联机帮助
        private void 联机帮助toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Help opens in a separate Internet Explorer process rather than in the embedded
            // browser.
            Process.Start("iexplore.exe", CommonData.sHttp + "/fenreza/help/index.htm");
        }

        //夸克帮助事件绑定，使显示帮助菜单
        private void pHelp_Click(object sender, EventArgs e)
        {
            // Offsetting y by the picture box height places the menu directly under it; a second
            // click while the menu is open closes it, so the icon acts as a toggle.
            int iHeight = pHelp.Height;
            if (!cmsHelp.Visible)
            {
                cmsHelp.Show(pHelp, 0, iHeight);
            }
            else
            {
                cmsHelp.Close();
            }
        }

        //鼠标移动到夸克帮助位置，更改图片
        private void pHelp_MouseEnter(object sender, EventArgs e)
        {
            // Loads the hover image from disk under CommonData.filePathName on every enter.
            pHelp.BackgroundImage = LoadImage(CommonData.filePathName + "\\images\\bjpicture.gif");
        }

        //鼠标离开帮助图标，恢复原图
        private void pHelp_MouseLeave(object sender, EventArgs e)
        {
            pHelp.BackgroundImage?.Dispose(); // frees the hover image and its open file
            pHelp.BackgroundImage = null;
            // Clearing BackgroundImage removes the hover picture, and ImageLocation makes the
            // PictureBox load the normal icon, so the two images live in different properties.
            pHelp.ImageLocation = CommonData.filePathName + "\\images\\help.gif";
        }
        //登录
        private void button3_Click(object sender, EventArgs e)
        {
            // The login button calls LoginHttp, whereas the menu handlers fall back to LoginSub.
            LoginHttp();
        }
        //账号修改
        private void 账号修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagerUser fm = null;
            if (userID > 0)
            {
                fm = new ManagerUser();
                fm.user = user;
                fm.labTitle.Text = "账号修改";
                // Account edit sends aid under its own name but loginidstring as designation.
                fm.webBrowser1.Navigate(CommonData.sHttp + "/account/AccountUpdateAction.do?actionType=query&aid=" + ((sUser)user).aid + "&designation=" + ((sUser)user).loginidstring);
                fm.ShowInTaskbar = false;
                fm.ShowDialog();
                fm.Dispose();
            }
            else
            {
                LoginSub();
            }
        }

        //当前版本
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sVer = null;
            CheckUpData cu = null;
            sVer = "";
            cu = new CheckUpData();
            sVer = cu.GetVer();
            // When CheckUpData returns null or empty, a fixed version string is used, so the
            // dialog always shows a number.
            if (String.IsNullOrEmpty(sVer))
            {
                sVer = "1.00.000";
            }
            MessageBox.Show("星河一键通，版本号" + sVer, "关于");
        }

        //邮箱文本框绑定事件 获得焦点时，若为默认提示内容则设置为空
        private void txtEmail_Enter(object sender, EventArgs e)
        {
            // Clears the box only while it still holds the placeholder text, so an address the
            // user typed is kept when the box is re-entered.
            if (txtEmail.Text.Equals("Email@fenreza.example"))
            {
                txtEmail.Text = "";
            }          
        }

        /// <summary>
        /// Opens the BingWeibo dialog modally, without the userID check the account menus make.
        /// </summary>
        private void 微博账户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BingWeibo weibo = null;
            weibo = new BingWeibo();
            weibo.ShowDialog();
        }

        #region 同质合并，展开，点击图片展开或合并事件
        /// <summary>
        /// Column 5 holds a group head's marker: a cell containing + is switched to -, and its rows
        /// are shown; a cell containing - is switched to +, and its rows are hidden. Column 6 acts
        /// as the group key, so only following rows whose column 6 equals the head's are toggled.
        /// </summary>
        private void dgvNews_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int index,i;
            String collapsedMarker = null;
            String expandedMarker = null;        
           
          // Any exception, such as a null cell value or a row index past the end, ends the handler
          // silently, and a marker already swapped stays swapped.
          try
            {
                // Header clicks arrive with RowIndex -1 and are ignored.
                if (e.RowIndex >= 0)
                {
                    if (e.RowIndex < dgvNews.Rows.Count && e.ColumnIndex == 5)
                    {
                        
                        if (dgvNews.Rows[e.RowIndex].Cells[5].Value.ToString().IndexOf("+") >= 0)
                        {
                            collapsedMarker = dgvNews.Rows[e.RowIndex].Cells[5].Value.ToString();
                            dgvNews.Rows[e.RowIndex].Cells[5].Value = collapsedMarker.Replace("+", "-");
                            // The span is the negated number that StrUtils.getNumber takes from
                            // the marker: if it parses as -3, the loop visits RowIndex+1 to
                            // RowIndex+2, and a positive value runs no iterations.
                            for (i = e.RowIndex + 1; i <= e.RowIndex + -int.Parse(StrUtils.getNumber(collapsedMarker).ToString()) - 1; i++)
                            {
                                if (dgvNews.Rows[i].Cells[6].Value.ToString().Equals(dgvNews.Rows[e.RowIndex].Cells[6].Value.ToString()))
                                {
                                    dgvNews.Rows[i].Visible = true;
                                }
                            }
                        }
                        else if (dgvNews.Rows[e.RowIndex].Cells[5].Value.ToString().IndexOf("-") >= 0)
                        {
                            expandedMarker = dgvNews.Rows[e.RowIndex].Cells[5].Value.ToString();
                            dgvNews.Rows[e.RowIndex].Cells[5].Value = expandedMarker.Replace("-", "+");
                            for (index = e.RowIndex + 1; index <= e.RowIndex + -int.Parse(StrUtils.getNumber(expandedMarker).ToString()) - 1; index++)
                            {
                                if (dgvNews.Rows[index].Cells[6].Value.ToString().Equals(dgvNews.Rows[e.RowIndex].Cells[6].Value.ToString()))
                                {
                                    dgvNews.Rows[index].Visible = false;
                                }
                            }
                        }
                        // EndEdit commits the changed marker cell so the grid shows the new sign.
                        dgvNews.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {

            }
          
        }

        private void btnCollspan_Click(object sender, EventArgs e)
        {
            int i;
            // The button caption doubles as state: 同质展开 means grouped rows are hidden, so this
            // click shows every row and flips the caption.
            if (btnCollspan.Text.Equals("同质展开"))
            {
                btnCollspan.Text = "同质合并";
                for (i = 0; i < dgvNews.Rows.Count; i++)
                {
                    dgvNews.Rows[i].Visible = true;
                }

            }
            else
            {
                btnCollspan.Text = "同质展开";
                for (i = 0; i < dgvNews.Rows.Count; i++)
                {
                    // Only a cell holding exactly one space is hidden, so rows carrying a + or -
                    // marker stay visible.
                    if (dgvNews.Rows[i].Cells[5].Value.ToString().Equals(" "))
                    {
                        dgvNews.Rows[i].Visible = false;
                    }
                }
            }
        }
        #endregion

        //点击checkbox显示或隐藏，点击内容访问网站
        private void dgvNews_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            bool ischecked;
            WebPage wp;
            WebPage wppage = null;
            int index;
            // Column 0 is the tick box; EditedFormattedValue reflects the box as displayed,
            // including an uncommitted edit, and its opposite is written to both the cell and the
            // WebPage.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0 && dgvNews.RowCount > 0)
            {
                wppage = new WebPage();
                int i = 0;
                ischecked = false;
                // The row Tag holds the index into aryWebPage, independent of the row's position
                // in the grid.
                i = int.Parse(dgvNews.Rows[e.RowIndex].Tag.ToString());
                if ((bool)dgvNews.Rows[e.RowIndex].Cells[0].EditedFormattedValue)
                {
                    dgvNews.Rows[e.RowIndex].Cells[0].Value = false;
                    ischecked = false;
                }
                else
                {
                    dgvNews.Rows[e.RowIndex].Cells[0].Value = true;
                    ischecked = true;
                }
                wppage = (WebPage)aryWebPage[i];
                wppage.SetIsChecked(ischecked);//选中不选中状态更改
            }
            if (e.RowIndex >= 0 && e.ColumnIndex == 1 && dgvNews.RowCount > 0)//点击内容，打开内容网页
            {
                wp = new WebPage();
                index = 0;
                index = int.Parse(dgvNews.Rows[e.RowIndex].Tag.ToString());
                wp = (WebPage)aryWebPage[index];
                // Column 1 is the title; clicking it opens the page's href in Internet Explorer,
                // matching the hand cursor set in dgvNews_CellMouseEnter.
                Process.Start("iexplore.exe", wp.href);
            }
        }

        /// <summary>
        /// pictureBox1_Click(object sender, EventArgs e)
        /// 作用：触发事件，访问网站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Opens a fixed external site in Internet Explorer.
            Process.Start("iexplore.exe", "http://www.wo.com.cn");
        }

        private void MrcMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main form ends the application through ApplicationExit.
            ApplicationExit();
        }

        private void dgvNews_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor marks column 1, the only grid column whose click opens a page.
            if (e.ColumnIndex == 1)
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        //读资源页面上两列表的事件
        #region lvNews_MouseClick / lvRadio_MouseClick
       
        private void lvNews_MouseClick(object sender, MouseEventArgs e)
        {
            String title = null;
            WebPage wpPage = null;
            ListViewItem li = null;

            try
            {
                // Clicks within 20 pixels of the list's left edge are ignored.
                if (e.X > 20)
                {
                    // A null FocusedItem or sub-item throws here and lands in the catch, which
                    // resets the cursor.
                    title = lvNews.FocusedItem.GetSubItemAt(e.X, e.Y).Text;
                    wpPage = new WebPage();
                    li = lvNews.FocusedItem;
                    // The page opens only when the clicked sub-item's text equals the first
                    // sub-item's text, that is, on the title column.
                    if (title.Equals(li.SubItems[0].Text))
                    {
                        this.Cursor = Cursors.Hand;
                        int selIndex = 0;
                        selIndex = lvNews.FocusedItem.Index;
                        if (selIndex >= 0)
                        {
                            // The list shows one page of listViewCount items, so the absolute index
                            // is pageIndex*listViewCount plus the item position: with pageIndex 2,
                            // listViewCount 10 and item 3, this reads aryWebPage[23].
                            wpPage = (WebPage)aryWebPage[pageIndex * listViewCount + selIndex];
                            Process.Start("iexplore.exe", wpPage.href);
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same logic as lvNews_MouseClick for the second list, also indexing aryWebPage by
        /// pageIndex and listViewCount.
        /// </summary>
        private void lvRadio_MouseClick(object sender, MouseEventArgs e)
        {
            String title = null;
            WebPage wpPage = null;
            ListViewItem li = null;
            try
            {
                if (e.X > 20)
                {
                    title = lvRadio.FocusedItem.GetSubItemAt(e.X, e.Y).Text;
                    wpPage = new WebPage();
                    li = lvRadio.FocusedItem;
                    if (title.Equals(li.SubItems[0].Text))
                    {
                        this.Cursor = Cursors.Hand;
                        int selIndex = 0;
                        selIndex = lvRadio.FocusedItem.Index;
                        if (selIndex >= 0)
                        {
                            wpPage = (WebPage)aryWebPage[pageIndex * listViewCount + selIndex];
                            Process.Start("iexplore.exe", wpPage.href);
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        //正文取消按钮，取消抓取过程
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Sets the static isExit flags the Word and Excel writers poll; backgroundWorker1_DoWork
            // resets them before each export.
            SaveWordPoi.isExit = true;
            SaveExcelPoi.isExit = true;
        }

    }
}
