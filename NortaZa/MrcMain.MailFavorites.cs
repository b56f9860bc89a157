/*
 * Handles the main window's user actions outside the search job itself: the favorites menu built
 * from a folder tree of .url files, mailing checked results on a worker thread, switching the
 * search tabs and their advanced panels, skins and keyword entry. Checked results are mapped back
 * to aryWebPage through the grid rows' Tag or, for the lists, through pageIndex*listViewCount plus
 * the item's position. A right-click on a favorite stores sObjClickItem and sClickItem, which the
 * Open and Delete menu items then consume, so those two depend on a prior right-click. intTabPage,
 * set by the navigation labels, drives LabClick. Several handlers report caught exceptions through
 * EMail.SendEMail with the current keyword instead of rethrowing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace NortaZa
{
    /// <summary>
    /// 雷达通
    /// </summary>
    public partial class MrcMain : Form
    {

        ///<summary>
        ///区域扩展树型控件点击事件
        /// </summary>
        private void tvNetMedia_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            try
            {
                // Keeps a one-level tree consistent. Clicking a node with children copies its
                // check state to each direct child. Clicking a leaf checks its parent only when
                // all siblings are checked, so with three children of which two are checked, the
                // parent ends unchecked.
                if (e.Node.Nodes.Count > 0)
                {
                    //父节点
                    if (e.Node.Checked == true)
                    {
                        foreach (TreeNode node in e.Node.Nodes)
                        {
                            node.Checked = true;
                        }
                    }
                    else
                    {
                        foreach (TreeNode node in e.Node.Nodes)
                        {
                            node.Checked = false;
                        }
                    }
                }
                else
                {
                    //子节点

                    bool bTmp = false;

                    // The first unchecked sibling sets bTmp to false and ends the scan, so bTmp
                    // stays true only if every sibling, the clicked one included, is checked.
                    foreach (TreeNode node in e.Node.Parent.Nodes)
                    {
                        if (node.Checked == true)
                        {
                            bTmp = true;
                        }
                        else
                        {
                            bTmp = false;
                            break;
                        }
                    }

                    e.Node.Parent.Checked = bTmp;
                }
            }
            catch (Exception ex)
            {
                // The exception message and stack trace are sent with the current keyword through
                // EMail.SendEMail, and the handler then returns normally; the other catch blocks
                // below that call it behave the same way.
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mail.example", "reports@mail.example", "reports@mail.example", "SMTP_PASSWORD");
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void pClose_Click(object sender, EventArgs e)
        {
            ApplicationExit();
        }

        /// <summary>
        /// 最小化
        /// </summary>
        private void pMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 最大化
        /// </summary>
        private void pMaximize_Click(object sender, EventArgs e)
        {
            maxForm();
        }

        /// <summary>
        /// 点击发送邮件按钮,开发线程发送带有简报的Excel附件
        /// </summary>
        private void btSendMail_Click(object sender, EventArgs e)
        {
            
            ArrayList aryTmpWebPage = null;

            bool isChecked = false;

            aryTmpWebPage = new ArrayList();

            isChecked = false;

            // Validation comes first, so a bad address or a blocked account returns before any row
            // is inspected.
            if (!StrUtils.IsEmail(txtEmail.Text.Trim()))
            {
                MessageBox.Show("请使用正确的邮箱地址!");
                return;
            }

            // An account whose mtype is "0" may not export while intLimit is 0. user must hold an
            // sUser for this cast.
            if (((sUser)user).mtype.Equals("0") && intLimit == 0)
            {
                MessageBox.Show("您现在不能导出数据,请升级为会员!");
                return;
            }

            // Collects checked results from whichever view the current tab shows. Grid tabs map
            // each checked row through its Tag to an aryWebPage index, hidden same-title member
            // rows included. List tabs map item i to pageIndex*listViewCount + i, so with
            // pageIndex 1 and 20 per page the third item (i 2) is entry 22. Any other tab collects
            // nothing.
            switch (tbcSearch.SelectedIndex)
            {
                case 0: //本地
                    {
                        for (int i = 0; i < dgvNews.RowCount; i++)
                        {
                            // EditedFormattedValue includes a checkbox change still being edited;
                            // the cast to bool expects column 0 to be a checkbox column.
                            if ((bool)dgvNews.Rows[i].Cells[0].EditedFormattedValue)
                            {
                                aryTmpWebPage.Add(aryWebPage[int.Parse(dgvNews.Rows[i].Tag.ToString())]);
                                isChecked = true;
                            }
                        }
                        break;
                    }
                case (int)enumSearchTabpage.news: //导航
                    {
                        for (int i = 0; i < dgvNews.RowCount; i++)
                        {
                            if ((bool)dgvNews.Rows[i].Cells[0].EditedFormattedValue)
                            {
                                aryTmpWebPage.Add(aryWebPage[int.Parse(dgvNews.Rows[i].Tag.ToString())]);
                                isChecked = true;
                            }
                        }
                        break;
                    }
                case (int)enumSearchTabpage.blog: //博客
                    {
                        for (int i = 0; i < lvNews.Items.Count; i++)
                        {
                            if (lvNews.Items[i].Checked == true)
                            {
                                aryTmpWebPage.Add(aryWebPage[pageIndex * listViewCount + i]);
                                isChecked = true;
                            }
                        }
                        break;
                    }
                case (int)enumSearchTabpage.bbs: //论坛
                    {
                        for (int i = 0; i < lvNews.Items.Count; i++)
                        {
                            if (lvNews.Items[i].Checked == true)
                            {
                                aryTmpWebPage.Add(aryWebPage[pageIndex * listViewCount + i]);
                                isChecked = true;
                            }
                        }
                        break;
                    }
                case (int)enumSearchTabpage.radio: //电台
                    {
                        for (int i = 0; i < lvRadio.Items.Count; i++)
                        {
                            if (lvRadio.Items[i].Checked == true)
                            {
                                aryTmpWebPage.Add(aryWebPage[pageIndex * listViewCount + i]);
                                isChecked = true;
                            }
                        }
                        break;
                    }
                // Tabs 5 and 6 both read lvFilm, matching work(), which sends both to the film/TV
                // downloader.
                case 5: //电影
                    {
                        for (int i = 0; i < lvFilm.Items.Count; i++)
                        {
                            if (lvFilm.Items[i].Checked == true)
                            {
                                aryTmpWebPage.Add(aryWebPage[pageIndex * listViewCount + i]);
                                isChecked = true;
                            }
                        }
                        break;
                    }
                case 6: //电视剧
                    {
                        for (int i = 0; i < lvFilm.Items.Count; i++)
                        {
                            if (lvFilm.Items[i].Checked == true)
                            {
                                aryTmpWebPage.Add(aryWebPage[pageIndex * listViewCount + i]);
                                isChecked = true;
                            }
                        }
                        break;
                    }
                case (int)enumSearchTabpage.weibo: //微博
                    {
                        for (int i = 0; i < lvWeibo.Items.Count; i++)
                        {
                            if (lvWeibo.Items[i].Checked == true)
                            {
                                aryTmpWebPage.Add(aryWebPage[pageIndex * listViewCount + i]);
                                isChecked = true;
                            }
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }



            try
            {
                // When nothing is checked, no question is asked and only the warning is shown.
                if (isChecked == true)
                {
                    //询问是否全部发送
                    DialogResult result = MessageBox.Show("点击【是】发送所有文件；点击【否】发送所选文件。", "发送邮件", MessageBoxButtons.YesNoCancel);

                    // Yes replaces the selection with the whole result list itself rather than a
                    // copy, so the worker thread reads the same ArrayList the window keeps.
                    if (result == DialogResult.Yes)
                    {
                        aryTmpWebPage = aryWebPage;
                    }

                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }


                    //开启线程发送邮件
                    ParameterizedThreadStart pts = new ParameterizedThreadStart(SendMail);
                    // Sending runs on a new foreground thread, which keeps the process alive until
                    // it ends. SendMail's finally clears the status text and progress bar set
                    // below through Invoke, which waits for this UI thread. Because this thread is
                    // still busy in this handler, the clear cannot run before they are set.
                    Thread th = new Thread(pts);
                    th.Start(aryTmpWebPage);

                    labShowMessage.Text = "正在发送...";
                    progressBar1.Visible = true;
                }
                else
                {
                    MessageBox.Show("请至少选择一项!");
                }




            }
            catch (System.Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mail.example", "reports@mail.example", "reports@mail.example", "SMTP_PASSWORD");
            }

        }



        /// <summary>
        /// 线程发送邮件方法
        /// </summary>
        private void SendMail(Object webPages)
        {

            
            ArrayList aryTmpWebPage = null;

            Messages mes = null;

            EMail email = null;

            // The argument is the ArrayList that btSendMail_Click started the thread with; any
            // other type throws InvalidCastException here, outside the try.
            aryTmpWebPage = (ArrayList)webPages; //数据

            mes = new Messages();
            email = new EMail();

            // EMail.SendMail's bool result selects which message box appears. The body and the
            // Excel attachment text both come from Messages and use tempKeyWord with the begin and
            // end dates.
            try
            {
                // The address is read, and the status reset in finally, on the window's thread.
                if (email.SendMail(tempKeyWord, begin_date, end_date,
                    (string)Invoke(new Func<string>(() => txtEmail.Text.Trim())),
                    mes.GetEamilMessage(aryTmpWebPage, tempKeyWord, begin_date, end_date),
                    mes.GetEamilExcelMessage(aryTmpWebPage, tempKeyWord, begin_date, end_date)))
                {
                    // These message boxes are shown from the worker thread without an owner
                    // window.
                    MessageBox.Show("邮件已发送!");
                }
                else
                {
                    MessageBox.Show("邮件发送失败!");
                }

            }
            catch (System.Exception e)
            {
                EMail.SendEMail(keyWord, e.Message + e.StackTrace, "smtp.126.com", "reports@mail.example", "reports@mail.example", "reports@mail.example", "SMTP_PASSWORD");
                // The return still runs the finally, so the status is cleared after a failure too.
                return;
            }
            finally
            {
                Invoke(new MethodInvoker(() => { labShowMessage.Text = ""; progressBar1.Visible = false; }));
            }
        }


        /// <summary>
        /// 浏览收藏夹
        /// </summary>
        private void pFavorites_Click(object sender, EventArgs e)
        {
            int height = 0;

            // Removes every item from index 2 on and keeps the first two, so 7 items become 2.
            // DisFavorite then appends the separator and the current folder contents, so the menu
            // is rebuilt from disk on each click.
            while (true)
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

            height = pFavorites.Height;


            // The favorites folder sits under CommonData.filePathName. DisFavorite creates it
            // first when it is missing, so an empty tree still gives a working menu.
            DisFavorite(null, CommonData.filePathName + "\\收藏夹", true);

            // Acts as a toggle: a click while the menu is open closes it, otherwise it opens under
            // the button's bottom edge.
            if (cmsCollect.Visible == false)
            {
                cmsCollect.Show(pFavorites, 0, height);
            }
            else
            {
                cmsCollect.Close();
            }
        }


        private void pFavorites_MouseEnter(object sender, EventArgs e)
        {
            pFavorites.BackgroundImage = LoadImage(CommonData.filePathName + "\\images\\bjpicture.gif");
        }

        private void pFavorites_MouseLeave(object sender, EventArgs e)
        {
            // The image that LoadImage returned on enter is disposed before the picture box falls
            // back to loading Favorites.gif from ImageLocation.
            pFavorites.BackgroundImage?.Dispose();
            pFavorites.BackgroundImage = null;
            pFavorites.ImageLocation = CommonData.filePathName + "\\images\\Favorites.gif";
        }




        /// <summary>
        /// 显示收藏夹:path 下的文件夹成为子菜单,.url 文件成为菜单项(Name 为其链接);
        /// top 时加到 cmsCollect,否则加到 parent 的子菜单。Tag 为右键打开/删除所用的 sObj
        /// </summary>
        private void DisFavorite(ToolStripMenuItem parent, string path, bool top)
        {
            if (top)
            {
                // CreateDirectory does nothing when the folder already exists. Only the top level
                // creates the folder and appends toolStripSeparator1 after the two kept items;
                // with top false the entries go under parent, which must then be non-null.
                System.IO.Directory.CreateDirectory(path);
                cmsCollect.Items.Add(toolStripSeparator1);
            }
            AddFavoriteItems(top ? cmsCollect.Items : parent.DropDownItems, path, tsmItem_MouseUp, tsmItem_DropDownItemClicked);
        }

        /// <summary>
        /// 收藏夹目录下的文件夹(子菜单)和.url收藏(Name为链接)加入菜单项集合,两个主面板共用
        /// </summary>
        internal static void AddFavoriteItems(ToolStripItemCollection items, string path, MouseEventHandler mouseUp, ToolStripItemClickedEventHandler clicked)
        {
            ToolStripMenuItem item = null;
            // Works depth-first: each sub-folder becomes a menu item whose drop-down the recursive
            // call fills before the next folder is read, and at each level folders come before
            // files. Folder items carry their full path with value "false"; mouseUp is always
            // wired to them, clicked only when it is non-null.
            foreach (string dir in System.IO.Directory.GetDirectories(path))
            {
                item = new ToolStripMenuItem(System.IO.Path.GetFileName(dir));
                item.Tag = new sObj { name = dir, value = "false" };
                item.MouseUp += mouseUp;
                item.MouseDown += mouseUp; // Mono raises no MouseUp on an item with a sub-menu
                if (clicked != null)
                {
                    item.DropDownItemClicked += clicked;
                }
                items.Add(item);
                AddFavoriteItems(item.DropDownItems, dir, mouseUp, clicked);
            }
            foreach (string file in System.IO.Directory.GetFiles(path, "*.url"))
            {
                item = new ToolStripMenuItem(System.IO.Path.GetFileNameWithoutExtension(file));
                // A .url entry's Tag name is its path without the 4-character ".url" extension, so
                // ...\Fav\News.url gives ...\Fav\News, and the delete handler appends ".url"
                // again. Value "true" marks it as a file.
                item.Tag = new sObj { name = file.Substring(0, file.Length - 4), value = "true" };
                // Every line that starts with URL= overwrites Name, so the last such line wins. A
                // file with none leaves Name unset, and a click on it in a sub-menu opens nothing.
                foreach (string line in System.IO.File.ReadAllLines(file))
                {
                    if (line.StartsWith("URL="))
                    {
                        item.Name = line.Substring(4);
                    }
                }
                // File items get only mouseUp; clicking one inside a folder's drop-down reaches
                // that folder's clicked handler instead.
                item.MouseUp += mouseUp;
                items.Add(item);
            }
        }

        /// <summary>
        /// 右键收藏项:记下打开和删除所用的链接(文件夹为其路径)和 sObj,显示 cmsOperate
        /// </summary>
        private void tsmItem_MouseUp(object sender, MouseEventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            if (e.Button == MouseButtons.Right)
            {
                // Stores what Open and Delete act on: the link of a .url entry, or the Tag path
                // when Name is empty, as for folders. Only the right button does anything here.
                sObjClickItem = (sObj)item.Tag;
                sClickItem = item.Name != "" ? item.Name : ((sObj)item.Tag).name;
                cmsOperate.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// 操作菜单项中的子菜单单击事件
        /// </summary>
        private void tsmItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {


            // Only entries with a non-empty Name are launched, which means .url files that had a
            // URL= line. Sub-folder items have no Name from AddFavoriteItems and are ignored.
            if (e.ClickedItem.Name != null && e.ClickedItem.Name.Length > 0)
            {
                // The link is passed to a new browser process as its command-line argument.
                System.Diagnostics.Process.Start("iexplore.exe", e.ClickedItem.Name);
            }
        }



        /// <summary>
        /// 点击账户
        /// </summary>
        private void pbAccount_Click(object sender, EventArgs e)
        {
            // The user menu opens just below the account button.
            cmsUser.Show(pbAccount, 0, pbAccount.Height);
        }


        /// <summary>
        /// 右键操作删除收藏项
        /// </summary>
        private void 删除DToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Favorite favorite = null;

            // bUpLeft and both menus are reset before the confirmation box, so the menus are not
            // left open behind it.
            bUpLeft = true;

            cmsCollect.Close();
            cmsOperate.Close();


            if (MessageBox.Show("是否删除?", "删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                favorite = new Favorite();
                // Value "false" marks a folder, which is passed by its path. "true" marks a
                // favorite, whose file name is rebuilt by adding ".url" back. bool.Parse throws on
                // any other value.
                if (bool.Parse(((sObj)sObjClickItem).value) == false)
                {
                    favorite.ManageCollect(((sObj)sObjClickItem).name, bool.Parse(((sObj)sObjClickItem).value));
                }
                else
                {

                    favorite.ManageCollect(((sObj)sObjClickItem).name + ".url", bool.Parse(((sObj)sObjClickItem).value));
                }
            }



        }


        /// <summary>
        /// 右键操作打开收藏项或打开文件夹
        /// </summary>
        private void 打开OToolStripMenuItem_Click(object sender, EventArgs e)
        {


            try
            {

                // sClickItem is the link or folder path that tsmItem_MouseUp stored. Any failure
                // to start the process is ignored, and both menus still close.
                System.Diagnostics.Process.Start("iexplore.exe", sClickItem);


            }
            catch (System.Exception)
            {

            }
            cmsCollect.Close(); // 连同打开的子菜单
            cmsOperate.Close();
        }

        private void 添加到收藏夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAddFavorite(aryWebPage);
        }

        /// <summary>
        /// 把当前列表中勾选的结果添加到收藏夹(MrcMains 的同名菜单也用它)
        /// </summary>
        internal static void ShowAddFavorite(ArrayList aryWebPage)
        {
            AddFavorite af = new AddFavorite();
            // Scans every result by its WebPage check flag, not just the current page;
            // lvWeibo_ItemChecked keeps that flag for the microblog list. ShowDialog blocks until
            // the dialog closes.
            foreach (WebPage wp in aryWebPage)
            {
                if (wp.GetIsChecked())
                {
                    af.aryList.Add(wp);
                }
            }
            af.ShowInTaskbar = false;
            af.ShowDialog();
        }

        /// <summary>
        /// 整理收藏夹:新建文件夹
        /// </summary>
        private void 整理收藏夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the new-folder dialog modally and kept out of the taskbar; the favorites menu
            // shows any new folder on its next rebuild.
            AddFolder af = new AddFolder();
            af.ShowInTaskbar = false;
            af.ShowDialog();
        }




        private void cmsCollect_MouseDown(object sender, MouseEventArgs e)
        {
            // Records which button was pressed on the favorites menu; cmsCollect_Click sets it
            // again from its own event data.
            if (e.Button == MouseButtons.Left)
            {
                bUpLeft = true;
            }
            else
            {
                bUpLeft = false;
            }
        }

        /// <summary>
        /// 用鼠标右键选中菜单项
        /// </summary>
        private void cmsCollect_Click(object sender, EventArgs e)
        {

            MouseEventArgs me = null;

            // Expects the Click event to carry MouseEventArgs; plain EventArgs would throw
            // InvalidCastException here.
            me = (MouseEventArgs)e;

            intMouseX = me.Location.X;
            intMouseY = me.Location.Y;

            if (me.Button == MouseButtons.Left)
            {
                bUpLeft = true;
            }
            else
            {
                bUpLeft = false;
            }


            if (bUpLeft == false)
            {
                cmsOperate.Visible = true;

                // The click position is relative to cmsCollect, so its Left and Top are added. A
                // right click at (10, 40) on a menu at (300, 200) places cmsOperate at (310, 240).
                cmsOperate.Location = new Point(intMouseX + cmsCollect.Left, intMouseY + cmsCollect.Top);
            }
        }


        /// <summary>
        /// 点击搜索按钮
        /// </summary>
        /// <remarks>
        /// 开始搜索
        /// 高级按钮可见
        /// </remarks>
        private void btnTest_Click(object sender, EventArgs e)
        {

            try
            {

                //调用方法
                if (CommonData.isExit == false)
                {

                    // BeginInvoke queues UpdateData on the UI thread and returns at once, so it
                    // runs after this handler has reset the timers and panel. It is skipped while
                    // CommonData.isExit is set.
                    MethodInvoker method = new MethodInvoker(UpdateData);   // 这里的“UpdateData”方法没有参数。

                    this.BeginInvoke(method);
                }

                if (CommonData.isAdvance == true)
                {
                    CommonData.isAdvance = false;
                }

                labShowMessage.Text = "";

                // Stopping timer2 freezes the elapsed-time label. The catch repeats these resets,
                // so the panel is re-enabled even when an earlier step fails.
                timer2.Enabled = false;
                timer4.Enabled = false;

                splitContainer3.Panel1.Enabled = true;

            }
            catch (System.Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mail.example", "reports@mail.example", "reports@mail.example", "SMTP_PASSWORD");

                timer2.Enabled = false;
                timer4.Enabled = false;
                splitContainer3.Panel1.Enabled = true;
            }
        }

        /// <summary>
        /// 定时器搜索时间
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            //搜索耗时
            Times.setEndTime();
            // Times.setEndTime runs on every tick, so timesCount shows the running elapsed time of
            // the current search.
            this.labTime.Text = "当前搜索用时:" + Times.timesCount;
        }


        /// <summary>
        /// 百度搜索后线程
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Each tick of timer3 calls BaiduThread.
            BaiduThread();
        }


        /// <summary>
        /// 高级和显示显示设置
        /// </summary>
        private void labAdvance_Click(object sender, EventArgs e)
        {

            try
            {
                if (CommonData.isAdvance == false)
                {
                    // The network-media tree is loaded from netMedia.xml only while it is empty,
                    // so reopening the panel keeps earlier checks.
                    if (tvNetMedia.Nodes.Count == 0)
                    {
                        //初始化参数
                        InitTreeView(@"netMedia.xml", tvNetMedia);
                    }

                    splitContainer6.Visible = true;
                    DisAdvance(tbcSearch.SelectedIndex);
                    // Tab 2 of tbcDis doubles as the advanced panel, and its title switches
                    // between 高级 and 显示 with the flag. Exceptions in this handler are ignored
                    // without a report.
                    tbcDis.TabPages[2].Title = "高级";
                    CommonData.isAdvance = true;
                    tbcDis.SelectedIndex = 2;
                }
                else
                {
                    // Passing -1 makes DisAdvance look up enumSearchSource value -2. That reaches
                    // the default branch, which hides all panels, unless the enum has such a
                    // member.
                    DisAdvance(-1);
                    tbcDis.TabPages[2].Title = "显示";
                    tbcDis.SelectedIndex = 0;
                    CommonData.isAdvance = false;
                }
            }
            catch (System.Exception)
            {

            }


        }



        /// <summary>
        /// 搜索选项卡显示高级面板
        /// </summary>
        private void DisAdvance(int selectedIndex)
        {
            labAdvance.Visible = true;

            // The search tab index minus one is compared with enumSearchSource, so that enum's
            // values must trail the tab order by one. Exactly one of the four panels is shown,
            // docked to fill and brought to the front; an index with no panel hides all four.
            // labAdvance is made visible in every case.
            switch ((selectedIndex - 1))
            {
                case (int)enumSearchSource.netMedia: //网媒
                    this.pNetMedia.BringToFront();
                    this.pNetMedia.Dock = DockStyle.Fill;
                    this.pNetMedia.Visible = true;
                    this.pBlog.Visible = false;
                    this.pBbs.Visible = false;
                    this.pRadio.Visible = false;
                    break;
                case (int)enumSearchSource.blog: //博客
                    this.pBlog.BringToFront();
                    this.pBlog.Dock = DockStyle.Fill;
                    this.pNetMedia.Visible = false;
                    this.pBlog.Visible = true;
                    this.pBbs.Visible = false;
                    this.pRadio.Visible = false;
                    break;
                case (int)enumSearchSource.bbs://论坛
                    this.pBbs.BringToFront();
                    this.pBbs.Dock = DockStyle.Fill;
                    this.pNetMedia.Visible = false;
                    this.pBlog.Visible = false;
                    this.pBbs.Visible = true;
                    this.pRadio.Visible = false;
                    break;
                case (int)enumSearchSource.radio: //电台
                    this.pRadio.BringToFront();
                    this.pRadio.Dock = DockStyle.Fill;
                    this.pNetMedia.Visible = false;
                    this.pBlog.Visible = false;
                    this.pBbs.Visible = false;
                    this.pRadio.Visible = true;
                    break;
                default:
                    this.pNetMedia.Visible = false;
                    this.pBlog.Visible = false;
                    this.pBbs.Visible = false;
                    this.pRadio.Visible = false;
                    break;
            }
        }



        /// <summary>
        /// 导航栏
        /// </summary>
        private void labNetMedia_Click(object sender, EventArgs e)
        {

            // Only the news tab shows pAdvanced; the other navigation labels hide it. intTabPage
            // must be set before LabClick, which reads it.
            this.pAdvanced.Visible = true;
            this.labAdvance.Visible = true;
            intTabPage = 0;
            this.LabClick();

            // An open advanced panel is switched to match the newly selected search tab.
            if (CommonData.isAdvance == true)
            {
                DisAdvance(tbcSearch.SelectedIndex);
            }
        }

        //高级确定关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            // CheckedTvKind walks the dialog's tree before aryDomain is read from it. All values
            // are copied before advanceOption.Close, and the dialog's controls are not touched
            // after that.
            advanceOption.CheckedTvKind(advanceOption.tvNetMedia.Nodes);
            aryDomain = advanceOption.aryDomain;

            dtpNetStartTime.Text = advanceOption.dtpNetStartTime.Text;
            dtpNetEndTime.Text = advanceOption.dtpNetEndTime.Text;
            dtpBlogStartTime.Text = advanceOption.dtpBlogStartTime.Text;
            dtpBlogEndTime.Text = advanceOption.dtpBlogEndTime.Text;
            dtpBbsStartTime.Text = advanceOption.dtpBbsStartTime.Text;
            dtpBbsEndTime.Text = advanceOption.dtpBbsEndTime.Text;

            txtNetOtherWords.Text = advanceOption.txtNetOtherWords.Text;
            rbNetDay.Checked = advanceOption.rbNetDay.Checked;
            rbNetWeek.Checked = advanceOption.rbNetWeek.Checked;
            rbNetMonth.Checked = advanceOption.rbNetMonth.Checked;
            rbBlogDay.Checked = advanceOption.rbBlogDay.Checked;
            rbBlogWeek.Checked = advanceOption.rbBlogWeek.Checked;
            rbBlogMonth.Checked = advanceOption.rbBlogMonth.Checked;
            rbBbsDay.Checked = advanceOption.rbBbsDay.Checked;
            rbBbsWeek.Checked = advanceOption.rbBbsWeek.Checked;
            rbBbsMonth.Checked = advanceOption.rbBbsMonth.Checked;
            radAllTime.Checked = advanceOption.radAllTime.Checked;

            // The length and time-range radio buttons are copied one by one, so a control added to
            // the dialog needs its own line here.
            rbShort.Checked = advanceOption.rbShort.Checked;
            rbMiddle.Checked = advanceOption.rbMiddle.Checked;
            rbLength.Checked = advanceOption.rbLength.Checked;
            rbAllTime.Checked = advanceOption.rbAllTime.Checked;

            rbRadioDay.Checked = advanceOption.rbRadioDay.Checked;
            rbRadioWeek.Checked = advanceOption.rbRadioWeek.Checked;
            rbRadioMonth.Checked = advanceOption.rbRadioMonth.Checked;

            radNetTitle.Checked = advanceOption.radNetTitle.Checked;
            radNetContent.Checked = advanceOption.radNetContent.Checked;

            txtNetSite.Text = advanceOption.txtNetSite.Text;

            advanceOption.Close();
        }



        /// <summary>
        /// 博客导航
        /// </summary>
        private void labBlog_Click(object sender, EventArgs e)
        {
            this.pAdvanced.Visible = false;
            intTabPage = 1;
            this.LabClick();

            if (CommonData.isAdvance == true)
            {
                DisAdvance(tbcSearch.SelectedIndex);
            }
            // The blog date pickers are loaded from begin_date and end_date. DateTime.Parse throws
            // FormatException on a value it cannot read, and this handler has no catch.
            this.dtpBlogStartTime.Value = DateTime.Parse(begin_date);
            this.dtpBlogEndTime.Value = DateTime.Parse(end_date);
        }


        /// <summary>
        /// 论坛
        /// </summary>
        private void labBbs_Click(object sender, EventArgs e)
        {
            this.pAdvanced.Visible = false;
            intTabPage = 2;
            this.LabClick();

            if (CommonData.isAdvance == true)
            {
                DisAdvance(tbcSearch.SelectedIndex);
            }
            // Copies the same dates into the forum pickers, with the same parsing rule as the blog
            // tab.
            this.dtpBbsStartTime.Value = DateTime.Parse(begin_date);
            this.dtpBbsEndTime.Value = DateTime.Parse(end_date);
        }

        /// <summary>
        /// 电台
        /// </summary>
        private void labRadio_Click(object sender, EventArgs e)
        {
            this.pAdvanced.Visible = false;
            intTabPage = 3;
            this.LabClick();

            if (CommonData.isAdvance == true)
            {
                DisAdvance(tbcSearch.SelectedIndex);
            }
        }

        /// <summary>
        /// labNetMedia、labBlog和labBbs的状态处理
        /// </summary>
        private void LabClick()
        {
            // pWord starts enabled; each case disables it, and only case 0 enables it again. An
            // intTabPage outside 0 to 4 changes nothing but pWord. The selected label gets
            // tabpage1.gif and the other four get tabpage2.gif.
            this.pWord.Enabled = true;
            switch (intTabPage)
            {
                case 0:
                    {
                        this.pWord.Enabled = false;
                        this.labNetMedia.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage1.gif");
                        this.labBlog.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labBbs.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labRadio.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labWeibo.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        // work() and btSendMail_Click later read the tbcSearch.SelectedIndex set
                        // here to choose the downloader and the view to collect from.
                        this.tbcSearch.SelectedIndex = (int)enumSearchTabpage.news; //新闻
                        this.pWord.Enabled = true;
                        // The news tab uses the grid, which UpdateNewsView fills, and the collapse
                        // button; every case hides lvFilm.
                        dgvNews.Visible = true;
                        this.lvNews.Visible = false;
                        this.lvRadio.Visible = false;
                        this.lvFilm.Visible = false;
                        this.lvWeibo.Visible = false;
                        this.btnCollspan.Visible = true;
                        break;
                    }
                case 1:
                    {
                        this.pWord.Enabled = false;
                        this.labNetMedia.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labBlog.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage1.gif");
                        this.labBbs.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labRadio.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labWeibo.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.tbcSearch.SelectedIndex = (int)enumSearchTabpage.blog; //博客
                        dgvNews.Visible = false;
                        // Blog and forum share lvNews, which UpdateLvNews fills.
                        this.lvNews.Visible = true;
                        this.lvRadio.Visible = false;
                        this.lvFilm.Visible = false;
                        this.lvWeibo.Visible = false;
                        this.btnCollspan.Visible = false;
                        break;
                    }
                case 2:
                    {
                        this.pWord.Enabled = false;
                        this.labNetMedia.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labBlog.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labBbs.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage1.gif");
                        this.labRadio.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labWeibo.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.tbcSearch.SelectedIndex = (int)enumSearchTabpage.bbs; //论坛
                        dgvNews.Visible = false;
                        this.lvNews.Visible = true;
                        this.lvRadio.Visible = false;
                        this.lvFilm.Visible = false;
                        this.lvWeibo.Visible = false;
                        this.btnCollspan.Visible = false;
                        break;
                    }
                case 3:
                    {
                        this.pWord.Enabled = false;
                        this.labNetMedia.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labBlog.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labBbs.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labRadio.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage1.gif");
                        this.labWeibo.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.tbcSearch.SelectedIndex = (int)enumSearchTabpage.radio; //电台
                        dgvNews.Visible = false;
                        this.lvNews.Visible = false;
                        this.lvRadio.Visible = true;
                        this.lvFilm.Visible = false;
                        this.lvWeibo.Visible = false;
                        this.btnCollspan.Visible = false;
                        break;
                    }
                case 4:
                    {
                        this.pWord.Enabled = false;
                        this.labNetMedia.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labBlog.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labBbs.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labRadio.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage2.gif");
                        this.labWeibo.Image = LoadImage(CommonData.filePathName + "\\images\\tabpage1.gif");
                        this.tbcSearch.SelectedIndex = (int)enumSearchTabpage.weibo; //微博
                        dgvNews.Visible = false;
                        this.lvNews.Visible = false;
                        this.lvRadio.Visible = false;
                        this.lvFilm.Visible = false;
                        this.lvWeibo.Visible = true;
                        this.btnCollspan.Visible = false;
                        break;
                    }

                default:
                    {

                        break;
                    }
            }

            // With the advanced panel open, tbcDis stays on its tab 2.
            if (CommonData.isAdvance == true)
            {
                this.tbcDis.SelectedIndex = 2;
            }
        }

        //光标变成手状
        private void labAdvance_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        //光标变回原状
        private void labAdvance_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }


        private void btnSearch_Click(object sender, EventArgs e)
        {
            string typedKeyWord = null;

            // splitContainer6 is shown again because btnStock_Click hides it to reveal the stock
            // page.
            splitContainer6.Visible = true;

            typedKeyWord = txtKeyWord.Text.Trim();

            if (typedKeyWord == "")
            {
                MessageBox.Show("关键词不能为空!");
                txtKeyWord.Focus();
                return;
            }
            else if (StrUtils.GetStringLength(typedKeyWord) > 30)
            {
                // StrUtils.GetStringLength measures the keyword against the limit of 30. Both
                // failures refocus the box and start no search.
                MessageBox.Show("关键词长度不能超过30个字!");
                txtKeyWord.Focus();
                return;
            }
            else
            {
                // RunThread starts the search only after both checks pass.
                this.RunThread();
            }
        }

        //关键字改变事件
        private void txtKeyWord_TextChanged(object sender, EventArgs e)
        {
            KeyWordChange(((TextBox)sender).Text);           
        }

        //关键字按下Enter键
        private void txtKeyWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter on a numeric keyword opens the stock quote, otherwise it runs the search.
                // Setting Handled stops the text box from processing the Enter character itself.
                if (StrUtils.IsNumeric(txtKeyWord.Text.Trim()))
                {
                    btnStock_Click(sender, e);
                }
                else
                {
                    btnSearch_Click(sender, e);
                }                
                e.Handled = true;
            }
        }

        //股票行情
        private void btnStock_Click(object sender, EventArgs e)
        {
            int width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            splitContainer6.Visible = false;
            // The trimmed keyword is URL-encoded as UTF-8 and sent as the stock code, with the
            // primary screen's width and height as w and h. The resulting page loads in wbStock.
            wbStock.Navigate("http://www.wocwol.com/ccinfo/stock/customFormAction.jsp" +
                "?stockcode=" + HttpUtility.UrlEncode(txtKeyWord.Text.Trim(), System.Text.Encoding.UTF8) +
                "&w=" + width +
                "&h=" + height);
        }






        #region 换肤接口
        //换肤接口
        private void pbGreen_Click(object sender, EventArgs e)
        {
            // Each skin button swaps the top panel's background image and sets kGroup's border to
            // a matching colour.
            splitContainer1.Panel1.BackgroundImage = LoadImage(CommonData.filePathName + "\\images\\绿色.jpg");
            this.kGroup.StateCommon.Border.Color1 = Color.FromArgb(8, 114, 0);
        }

        private void pbOrange_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1.BackgroundImage = LoadImage(CommonData.filePathName + "\\images\\橙色.jpg");
            this.kGroup.StateCommon.Border.Color1 = Color.FromArgb(255, 102, 0);
        }

        private void pbBlue_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1.BackgroundImage = LoadImage(CommonData.filePathName + "\\images\\蓝色.jpg");
            this.kGroup.StateCommon.Border.Color1 = Color.FromArgb(0, 50, 120);
        }

        private void pbMls_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1.BackgroundImage = LoadImage(CommonData.filePathName + "\\images\\墨绿色.jpg");
            this.kGroup.StateCommon.Border.Color1 = Color.FromArgb(0, 147, 187);
        }

        private void pbRed_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1.BackgroundImage = LoadImage(CommonData.filePathName + "\\images\\红色.jpg");
            this.kGroup.StateCommon.Border.Color1 = Color.FromArgb(203, 2, 2);

        }

        #endregion


        private void txtKeyWord_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void txtKeyWord_Enter(object sender, EventArgs e)
        {
            ClsIme.ChangeControlIme(txtKeyWord);
            // The prompt text is cleared only while it is still the exact placeholder, so a typed
            // keyword survives re-entering the box.
            if (txtKeyWord.Text.Trim().Equals("请输入关键词/股票代码/股票简称"))
            {
                txtKeyWord.Text = "";
            }

        }

        private void timer4_Tick(object sender, EventArgs e)
        {

        }
        private void chart1_Paint(object sender, PaintEventArgs e)
        {

        }

        //就改变控件大小
        private void MrcMain_SizeChanged(object sender, EventArgs e)
        {
            // maxForm re-lays out the window on every size change except minimizing.
            if (this.WindowState != FormWindowState.Minimized)
            {
                maxForm();
            }
        }

        private void radNetTitles_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors this radio button's state onto radTitle; radNetContents does the same for
            // radContent.
            this.radTitle.Checked = this.radNetTitles.Checked;
        }

        private void radNetContents_CheckedChanged(object sender, EventArgs e)
        {
            this.radContent.Checked = this.radNetContents.Checked;
        }

        private void labWeibo_Click(object sender, EventArgs e)
        {
            // When inputConfim.userName is null or empty, a modal binding dialog is shown first.
            // The tab switches afterwards whether or not a name was entered.
            if (inputConfim.userName == null || inputConfim.userName == "")
            {
                BingWeibo bingWeibo = new BingWeibo();
                bingWeibo.ShowDialog();
            }
            this.pAdvanced.Visible = false;
            labAdvance.Visible = false;
            intTabPage = 4;
            this.LabClick();
            // The microblog tab has no advanced panel, so tbcDis returns to its first tab and tab
            // 2 is titled 显示 again.
            tbcDis.TabPages[2].Title = "显示";
            tbcDis.SelectedIndex = 0;
        }

        private void lvWeibo_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // DrawDefault lets the system draw each item.
            e.DrawDefault = true;
        }


        private void lvWeibo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int focusedIndex = 0;

            WebPage page = null;

            string content = null;

            try
            {
                page = new WebPage();

                focusedIndex = 0;
                focusedIndex = lvWeibo.FocusedItem.Index;
                content = "";

                if (focusedIndex >= 0)
                {
                    // The focused item's position on the page maps to the result at
                    // pageIndex*listViewCount + position. With pageIndex 2, 10 per page and item
                    // 4, that is aryWebPage[24].
                    page = (WebPage)aryWebPage[(pageIndex * listViewCount) + focusedIndex];

                    content = page.GetHtmlContent().Trim();

                    // The content is inserted as raw HTML into a fixed 600px-wide div and shown in
                    // wbDis.
                    wbDis.DocumentText = "<div style=\"width:600px;margin-left:20%;overflow:hidden;line-height:24px;color:#656565;font-size:12px;text-indent: 24px;\">" + content + "</div>";
                }

                // On the microblog list tbcSearch holds the weibo index. That index differs from
                // news, since both are separate case labels in btSendMail_Click, so the detail tab
                // 2 is selected.
                if (this.radNetContents.Checked == true || tbcSearch.SelectedIndex != (int)enumSearchTabpage.news)
                {
                    this.tbcDis.SelectedIndex = 2;
                }
            }
            catch (System.Exception ex)
            {
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mail.example", "reports@mail.example", "reports@mail.example", "SMTP_PASSWORD");
            }
        }

        private void lvWeibo_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            bool isChecked = false;

            WebPage page = null;

            //加载图片
            if (lvWeibo.Items.Count > 0)
            {
                page = new WebPage();

                int index = 0;

                isChecked = false;

                // The item's new check state is written back into its WebPage, which
                // ShowAddFavorite reads.
                if (e.Item.Checked == true)
                {
                    isChecked = true;
                }
                else
                {
                    isChecked = false;
                }
                // The index mapping matches UpdateListView: the item's position on the page plus
                // pageIndex*listViewCount.
                index = (pageIndex * listViewCount) + e.Item.Index;
                page = (WebPage)aryWebPage[index];
                page.SetIsChecked(isChecked);
            }
        }
    }
}
