namespace NortaZa
{
    public partial class MrcMains
    {
        /// <summary>
        /// 释放窗体时一并释放 components 中的计时器、菜单和提示
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) DisposeComponents();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 创建窗体的控件并挂接事件:自上而下为标题栏、栏目标签(Tag 为栏目号)、关键词栏、统计/列表工具栏
        /// (含邮件面板)、状态栏(进度、暂停/停止);其下为统计表 tableTongji(tbcTongji:统计图页、列表页),
        /// 高级检索时由 pNetMedia、panelBlogBBS 或 panelRadio 取代它
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.components = new System.ComponentModel.Container();
            this.ttMessage = new System.Windows.Forms.ToolTip(this.components);
            this.timerSearch = new System.Windows.Forms.Timer(this.components);
            this.timerOut = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cmsCollect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加到收藏夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.整理收藏夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsOperate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打开OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUserManage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiChangePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeUser = new System.Windows.Forms.ToolStripMenuItem();
            this.更改用户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msFavorite = new System.Windows.Forms.MenuStrip();
            this.收藏夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.llabHelp = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.pbUser = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.panelOption = new System.Windows.Forms.Panel();
            this.labMedia = new System.Windows.Forms.Label();
            this.labBlog = new System.Windows.Forms.Label();
            this.labBBS = new System.Windows.Forms.Label();
            this.labRadio = new System.Windows.Forms.Label();
            this.labStock = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.txtKeyWord = new ControlLib.cTextbox(this.components);
            this.panelTitleContent = new System.Windows.Forms.Panel();
            this.rbTitle = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbContent = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.btnSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnAd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelListTitle = new System.Windows.Forms.Panel();
            this.panelTongji = new System.Windows.Forms.Panel();
            this.pbTonji = new System.Windows.Forms.PictureBox();
            this.labTongji = new System.Windows.Forms.Label();
            this.panelList = new System.Windows.Forms.Panel();
            this.pbList = new System.Windows.Forms.PictureBox();
            this.labList = new System.Windows.Forms.Label();
            this.pbFavorite = new System.Windows.Forms.PictureBox();
            this.pbWord = new System.Windows.Forms.PictureBox();
            this.pbExcel = new System.Windows.Forms.PictureBox();
            this.pbEmail = new System.Windows.Forms.PictureBox();
            this.panelMail = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.txtEmail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnSendMail = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCanel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.cbAll = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.cbUnAll = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.cbClear = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnExportFinish = new System.Windows.Forms.Button();
            this.labDisplay = new System.Windows.Forms.Label();
            this.labCountTime = new System.Windows.Forms.Label();
            this.btnExportCanel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pBarSearch = new System.Windows.Forms.ProgressBar();
            this.panelPause = new System.Windows.Forms.Panel();
            this.btnPause = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnExit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableTongji = new System.Windows.Forms.TableLayoutPanel();
            this.tbcTongji = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tabPage1 = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tabPage2 = new Crownwood.DotNetMagic.Controls.TabPage();
            this.panelTongjiColumn = new System.Windows.Forms.Panel();
            this.rbColumn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbLine = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.labdgvNew = new System.Windows.Forms.Label();
            this.dgvNews = new System.Windows.Forms.DataGridView();
            this.Column1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvOther = new System.Windows.Forms.DataGridView();
            this.Column9 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelPages = new System.Windows.Forms.Panel();
            this.lklbFirstPage = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.pbPrev = new System.Windows.Forms.PictureBox();
            this.panelPage = new System.Windows.Forms.Panel();
            this.pbNext = new System.Windows.Forms.PictureBox();
            this.lklbEndPage = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.labelCountPage = new System.Windows.Forms.Label();
            this.txtNumPage = new ControlLib.cTextbox(this.components);
            this.pbGo = new System.Windows.Forms.PictureBox();
            this.pNetMedia = new System.Windows.Forms.Panel();
            this.txtNetAllKeys = new ControlLib.cTextbox(this.components);
            this.panel24 = new System.Windows.Forms.Panel();
            this.radNetTitle = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radNetContent = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbNetDay = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbNetWeek = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbNetMonth = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.dtpNetStartTime = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.dtpNetEndTime = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.btNetSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtNetSite = new ControlLib.cTextbox(this.components);
            this.tvNetMedia = new System.Windows.Forms.TreeView();
            this.panelBlogBBS = new System.Windows.Forms.Panel();
            this.rbBBSday = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbBBSweek = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbBBSmonth = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.dtpBBSorBLOGfirstTime = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.dtpBBSorBLOGendTime = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.btnAdSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelRadio = new System.Windows.Forms.Panel();
            this.rbRadioDay = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbRadioWeek = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbRadioMonth = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.panel23 = new System.Windows.Forms.Panel();
            this.rbShort = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbMiddle = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbLength = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.btnRadioSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // 计时器、后台任务
            // 
            this.timerSearch.Interval = 1000;
            this.timerSearch.Tick += new System.EventHandler(this.timerSearch_Tick);
            this.timerOut.Tick += new System.EventHandler(this.timerOut_Tick);
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // cmsCollect:收藏夹菜单,前两项之后由 DisFavorite 填入收藏项
            // 
            this.cmsCollect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.添加到收藏夹ToolStripMenuItem, this.整理收藏夹ToolStripMenuItem });
            this.cmsCollect.MouseHover += new System.EventHandler(this.cmsCollect_MouseHover);
            this.cmsCollect.MouseCaptureChanged += new System.EventHandler(this.cmsCollect_MouseCaptureChanged);
            this.cmsCollect.Click += new System.EventHandler(this.cmsCollect_Click);
            this.cmsCollect.MouseLeave += new System.EventHandler(this.cmsCollect_MouseLeave);
            this.添加到收藏夹ToolStripMenuItem.Text = "添加到收藏夹";
            this.添加到收藏夹ToolStripMenuItem.Click += new System.EventHandler(this.添加到收藏夹ToolStripMenuItem_Click);
            this.整理收藏夹ToolStripMenuItem.Text = "整理收藏夹";
            this.整理收藏夹ToolStripMenuItem.Click += new System.EventHandler(this.整理收藏夹ToolStripMenuItem_Click);
            // 
            // cmsOperate:收藏项的右键菜单
            // 
            this.cmsOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.打开OToolStripMenuItem, this.删除DToolStripMenuItem });
            this.cmsOperate.Opened += new System.EventHandler(this.cmsOperate_Opened);
            this.打开OToolStripMenuItem.Text = "打开(&O)";
            this.打开OToolStripMenuItem.Click += new System.EventHandler(this.打开OToolStripMenuItem_Click);
            this.删除DToolStripMenuItem.Text = "删除(&D)";
            this.删除DToolStripMenuItem.Click += new System.EventHandler(this.删除DToolStripMenuItem_Click);
            // 
            // cmsUserManage:用户菜单
            // 
            this.cmsUserManage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiChangePwd, this.tsmiChangeUser, this.更改用户ToolStripMenuItem });
            this.tsmiChangePwd.Text = "密码修改";
            this.tsmiChangePwd.Click += new System.EventHandler(this.tsmiChangePwd_Click);
            this.tsmiChangeUser.Text = "账号修改";
            this.tsmiChangeUser.Click += new System.EventHandler(this.tsmiChangeUser_Click);
            this.更改用户ToolStripMenuItem.Text = "更改用户";
            this.更改用户ToolStripMenuItem.Click += new System.EventHandler(this.更改用户ToolStripMenuItem_Click);
            // 
            // msFavorite
            // 
            this.msFavorite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.收藏夹ToolStripMenuItem });
            this.msFavorite.Visible = false;
            this.收藏夹ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.添加ToolStripMenuItem, this.toolStripMenuItem1, this.toolStripMenuItem3 });
            this.收藏夹ToolStripMenuItem.Text = "收藏夹";
            this.添加ToolStripMenuItem.Text = "添加";
            this.添加ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.添加ToolStripMenuItem_MouseDown);
            this.添加ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.添加ToolStripMenuItem_DropDownOpening);
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem4 });
            this.toolStripMenuItem3.Text = "toolStripMenuItem3";
            this.toolStripMenuItem4.Text = "toolStripMenuItem4";
            this.toolStripMenuItem4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem4_MouseDown);
            // 
            // panelTitle:标题栏,按住可拖动窗体
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);
            this.panelTitle.Controls.AddRange(new System.Windows.Forms.Control[] { this.llabHelp, this.pbUser, this.pbMin, this.pbClose });
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Size = new System.Drawing.Size(1088, 30);
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseMove);
            this.llabHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.llabHelp.AutoSize = true;
            this.llabHelp.LinkColor = System.Drawing.Color.White;
            this.llabHelp.Location = new System.Drawing.Point(900, 8);
            this.llabHelp.Values.Text = "帮助";
            this.llabHelp.Click += new System.EventHandler(this.llabHelp_Click);
            this.pbUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pbUser.BackColor = System.Drawing.Color.White;
            this.pbUser.Location = new System.Drawing.Point(950, 5);
            this.pbUser.Size = new System.Drawing.Size(20, 20);
            this.ttMessage.SetToolTip(this.pbUser, "用户");
            this.pbUser.Click += new System.EventHandler(this.pbUser_Click);
            this.pbMin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pbMin.BackColor = System.Drawing.Color.White;
            this.pbMin.Location = new System.Drawing.Point(1030, 5);
            this.pbMin.Size = new System.Drawing.Size(20, 20);
            this.pbMin.Click += new System.EventHandler(this.pbMin_Click);
            this.pbMin.MouseEnter += new System.EventHandler(this.pbMin_MouseEnter);
            this.pbClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pbClose.BackColor = System.Drawing.Color.White;
            this.pbClose.Location = new System.Drawing.Point(1058, 5);
            this.pbClose.Size = new System.Drawing.Size(20, 20);
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            // 
            // panelOption:栏目标签,只放 Label(lab_Click 逐个转成 Label),Tag 为 tabSelectIndex
            // 
            this.panelOption.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);
            this.panelOption.Controls.AddRange(new System.Windows.Forms.Control[] { this.labMedia, this.labBlog, this.labBBS, this.labRadio, this.labStock });
            this.panelOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOption.Size = new System.Drawing.Size(1088, 26);
            this.labMedia.ForeColor = System.Drawing.Color.FromArgb(0, 16, 169);
            this.labMedia.Location = new System.Drawing.Point(0, 0);
            this.labMedia.Name = "labMedia";
            this.labMedia.Size = new System.Drawing.Size(90, 26);
            this.labMedia.Tag = "0";
            this.labMedia.Text = "网络媒体";
            this.labMedia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMedia.Click += new System.EventHandler(this.labMedia_Click);
            this.labBlog.ForeColor = System.Drawing.Color.White;
            this.labBlog.Location = new System.Drawing.Point(90, 0);
            this.labBlog.Name = "labBlog";
            this.labBlog.Size = new System.Drawing.Size(90, 26);
            this.labBlog.Tag = "1";
            this.labBlog.Text = "博客";
            this.labBlog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labBlog.Click += new System.EventHandler(this.labBlog_Click);
            this.labBBS.ForeColor = System.Drawing.Color.White;
            this.labBBS.Location = new System.Drawing.Point(180, 0);
            this.labBBS.Name = "labBBS";
            this.labBBS.Size = new System.Drawing.Size(90, 26);
            this.labBBS.Tag = "2";
            this.labBBS.Text = "论坛";
            this.labBBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labBBS.Click += new System.EventHandler(this.labBBS_Click);
            this.labRadio.ForeColor = System.Drawing.Color.White;
            this.labRadio.Location = new System.Drawing.Point(270, 0);
            this.labRadio.Name = "labRadio";
            this.labRadio.Size = new System.Drawing.Size(90, 26);
            this.labRadio.Tag = "3";
            this.labRadio.Text = "广播电视";
            this.labRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRadio.Click += new System.EventHandler(this.labRadio_Click);
            this.labStock.ForeColor = System.Drawing.Color.White;
            this.labStock.Location = new System.Drawing.Point(360, 0);
            this.labStock.Name = "labStock";
            this.labStock.Size = new System.Drawing.Size(90, 26);
            this.labStock.Tag = "4";
            this.labStock.Text = "股票";
            this.labStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labStock.Click += new System.EventHandler(this.labStock_Click);
            // 
            // tableLayoutPanel3:关键词、标题/全文、搜索、高级
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.Controls.Add(this.txtKeyWord, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panelTitleContent, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSearch, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnAd, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1088, 34);
            this.tableLayoutPanel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel3_MouseDown);
            this.txtKeyWord.Size = new System.Drawing.Size(400, 21);
            this.txtKeyWord.Text = "请输入关键词/股票代码/股票简称";
            this.txtKeyWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyWord_KeyDown);
            this.txtKeyWord.TextChanged += new System.EventHandler(this.txtKeyWord_TextChanged);
            this.txtKeyWord.Enter += new System.EventHandler(this.txtKeyWord_Enter);
            this.txtKeyWord.Leave += new System.EventHandler(this.txtKeyWord_Leave);
            this.panelTitleContent.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbTitle, this.rbContent });
            this.panelTitleContent.Size = new System.Drawing.Size(130, 26);
            this.rbTitle.Checked = true;
            this.rbTitle.Location = new System.Drawing.Point(3, 3);
            this.rbTitle.Size = new System.Drawing.Size(60, 20);
            this.rbTitle.Values.Text = "标题";
            this.rbTitle.CheckedChanged += new System.EventHandler(this.rbTitle_CheckedChanged);
            this.rbContent.Location = new System.Drawing.Point(65, 3);
            this.rbContent.Size = new System.Drawing.Size(60, 20);
            this.rbContent.Values.Text = "全文";
            this.rbContent.CheckedChanged += new System.EventHandler(this.rbContent_CheckedChanged);
            this.btnSearch.Size = new System.Drawing.Size(75, 26);
            this.btnSearch.Values.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnAd.Size = new System.Drawing.Size(75, 26);
            this.btnAd.Values.Text = "高级";
            this.btnAd.Click += new System.EventHandler(this.btnAd_Click);
            // 
            // panelListTitle:统计/列表切换、收藏、导出、邮件和全选/反选/清除
            // 
            this.panelListTitle.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);
            this.panelListTitle.Controls.AddRange(new System.Windows.Forms.Control[] { this.panelMail, this.panelTongji, this.panelList, this.pbFavorite, this.pbWord, this.pbExcel, this.pbEmail, this.panelSelect });
            this.panelListTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelListTitle.Size = new System.Drawing.Size(1088, 32);
            this.panelTongji.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);
            this.panelTongji.Controls.AddRange(new System.Windows.Forms.Control[] { this.pbTonji, this.labTongji });
            this.panelTongji.Location = new System.Drawing.Point(0, 0);
            this.panelTongji.Size = new System.Drawing.Size(90, 32);
            this.panelTongji.Click += new System.EventHandler(this.panelTongji_Click);
            this.pbTonji.Location = new System.Drawing.Point(8, 8);
            this.pbTonji.Size = new System.Drawing.Size(16, 16);
            this.pbTonji.Click += new System.EventHandler(this.pbTonji_Click);
            this.labTongji.AutoSize = true;
            this.labTongji.ForeColor = System.Drawing.Color.White;
            this.labTongji.Location = new System.Drawing.Point(30, 10);
            this.labTongji.Text = "统计";
            this.labTongji.Click += new System.EventHandler(this.labTongji_Click);
            this.panelList.BackColor = System.Drawing.Color.Gainsboro;
            this.panelList.Controls.AddRange(new System.Windows.Forms.Control[] { this.pbList, this.labList });
            this.panelList.Location = new System.Drawing.Point(90, 0);
            this.panelList.Size = new System.Drawing.Size(90, 32);
            this.panelList.Click += new System.EventHandler(this.panelList_Click);
            this.pbList.Location = new System.Drawing.Point(8, 8);
            this.pbList.Size = new System.Drawing.Size(16, 16);
            this.pbList.Click += new System.EventHandler(this.pbList_Click);
            this.labList.AutoSize = true;
            this.labList.ForeColor = System.Drawing.Color.FromArgb(0, 16, 169);
            this.labList.Location = new System.Drawing.Point(30, 10);
            this.labList.Text = "列表";
            this.labList.Click += new System.EventHandler(this.labList_Click);
            this.pbFavorite.BackColor = System.Drawing.Color.White;
            this.pbFavorite.Location = new System.Drawing.Point(200, 4);
            this.pbFavorite.Size = new System.Drawing.Size(24, 24);
            this.ttMessage.SetToolTip(this.pbFavorite, "收藏夹");
            this.pbFavorite.Click += new System.EventHandler(this.pbFavorite_Click);
            this.pbFavorite.MouseEnter += new System.EventHandler(this.pbFavorite_MouseEnter);
            this.pbFavorite.MouseLeave += new System.EventHandler(this.pbFavorite_MouseLeave);
            this.pbWord.BackColor = System.Drawing.Color.White;
            this.pbWord.Location = new System.Drawing.Point(232, 4);
            this.pbWord.Size = new System.Drawing.Size(24, 24);
            this.ttMessage.SetToolTip(this.pbWord, "导出Word");
            this.pbWord.Click += new System.EventHandler(this.pbWord_Click);
            this.pbWord.MouseEnter += new System.EventHandler(this.pbWord_MouseEnter);
            this.pbWord.MouseLeave += new System.EventHandler(this.pbWord_MouseLeave);
            this.pbExcel.BackColor = System.Drawing.Color.White;
            this.pbExcel.Location = new System.Drawing.Point(264, 4);
            this.pbExcel.Size = new System.Drawing.Size(24, 24);
            this.ttMessage.SetToolTip(this.pbExcel, "导出Excel");
            this.pbExcel.Click += new System.EventHandler(this.pbExcel_Click);
            this.pbExcel.MouseEnter += new System.EventHandler(this.pbExcel_MouseEnter);
            this.pbExcel.MouseLeave += new System.EventHandler(this.pbExcel_MouseLeave);
            this.pbEmail.BackColor = System.Drawing.Color.White;
            this.pbEmail.Location = new System.Drawing.Point(296, 4);
            this.pbEmail.Size = new System.Drawing.Size(24, 24);
            this.ttMessage.SetToolTip(this.pbEmail, "发送邮件");
            this.pbEmail.Click += new System.EventHandler(this.pbEmail_Click);
            this.pbEmail.MouseEnter += new System.EventHandler(this.pbEmail_MouseEnter);
            this.pbEmail.MouseLeave += new System.EventHandler(this.pbEmail_MouseLeave);
            // 
            // panelMail:pbEmail_Click 把它放到 pbEmail 右边显示
            // 
            this.panelMail.BackColor = System.Drawing.Color.Gainsboro;
            this.panelMail.Controls.AddRange(new System.Windows.Forms.Control[] { this.label23, this.txtEmail, this.btnSendMail, this.btnCanel });
            this.panelMail.Size = new System.Drawing.Size(380, 32);
            this.panelMail.Visible = false;
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(5, 10);
            this.label23.Text = "邮箱:";
            this.txtEmail.Location = new System.Drawing.Point(45, 6);
            this.txtEmail.Size = new System.Drawing.Size(180, 21);
            this.txtEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmail_KeyDown);
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            this.btnSendMail.Location = new System.Drawing.Point(232, 3);
            this.btnSendMail.Size = new System.Drawing.Size(65, 26);
            this.btnSendMail.Values.Text = "发送";
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            this.btnCanel.Location = new System.Drawing.Point(303, 3);
            this.btnCanel.Size = new System.Drawing.Size(65, 26);
            this.btnCanel.Values.Text = "取消";
            this.btnCanel.Click += new System.EventHandler(this.btnCanel_Click);
            this.panelSelect.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbAll, this.cbUnAll, this.cbClear });
            this.panelSelect.Location = new System.Drawing.Point(760, 0);
            this.panelSelect.Size = new System.Drawing.Size(220, 32);
            this.panelSelect.Visible = false;
            this.cbAll.ForeColor = System.Drawing.Color.White;
            this.cbAll.Location = new System.Drawing.Point(5, 6);
            this.cbAll.Size = new System.Drawing.Size(65, 20);
            this.cbAll.Values.Text = "全选";
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            this.cbUnAll.ForeColor = System.Drawing.Color.White;
            this.cbUnAll.Location = new System.Drawing.Point(75, 6);
            this.cbUnAll.Size = new System.Drawing.Size(65, 20);
            this.cbUnAll.Values.Text = "反选";
            this.cbUnAll.CheckedChanged += new System.EventHandler(this.cbUnAll_CheckedChanged);
            this.cbClear.ForeColor = System.Drawing.Color.White;
            this.cbClear.Location = new System.Drawing.Point(145, 6);
            this.cbClear.Size = new System.Drawing.Size(65, 20);
            this.cbClear.Values.Text = "清除";
            this.cbClear.CheckedChanged += new System.EventHandler(this.cbClear_CheckedChanged);
            // 
            // panel5:状态栏;btnFinish、btnExportFinish 由下载类和导出类 PerformClick,须可见,只留 1 像素;
            // btnExportCanel 排在 labCountTime 之前,叠在自动加宽的统计文字之上仍可点击
            // 
            this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnFinish, this.btnExportFinish, this.labDisplay, this.btnExportCanel, this.labCountTime, this.pBarSearch, this.panelPause });
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Size = new System.Drawing.Size(1088, 28);
            this.btnFinish.Size = new System.Drawing.Size(1, 1);
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            this.btnExportFinish.Location = new System.Drawing.Point(1, 0);
            this.btnExportFinish.Size = new System.Drawing.Size(1, 1);
            this.btnExportFinish.Click += new System.EventHandler(this.btnExportFinish_Click);
            this.labDisplay.AutoSize = true;
            this.labDisplay.Location = new System.Drawing.Point(5, 7);
            this.labCountTime.AutoSize = true;
            this.labCountTime.Location = new System.Drawing.Point(420, 7);
            this.btnExportCanel.Location = new System.Drawing.Point(640, 2);
            this.btnExportCanel.Size = new System.Drawing.Size(70, 24);
            this.btnExportCanel.Values.Text = "取消导出";
            this.btnExportCanel.Visible = false;
            this.btnExportCanel.Click += new System.EventHandler(this.btnExportCanel_Click);
            this.pBarSearch.Location = new System.Drawing.Point(715, 6);
            this.pBarSearch.Size = new System.Drawing.Size(150, 16);
            this.pBarSearch.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pBarSearch.Visible = false;
            this.panelPause.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnPause, this.btnExit });
            this.panelPause.Location = new System.Drawing.Point(870, 0);
            this.panelPause.Size = new System.Drawing.Size(170, 28);
            this.panelPause.Visible = false;
            this.btnPause.Location = new System.Drawing.Point(5, 2);
            this.btnPause.Size = new System.Drawing.Size(75, 24);
            this.btnPause.Values.Text = "暂停";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            this.btnExit.Location = new System.Drawing.Point(85, 2);
            this.btnExit.Size = new System.Drawing.Size(75, 24);
            this.btnExit.Values.Text = "停止";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tableTongji:统计表,tbcTongji 的第 0 页为统计图,第 1 页为列表
            // 
            this.tableTongji.ColumnCount = 1;
            this.tableTongji.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTongji.Controls.Add(this.tbcTongji, 0, 0);
            this.tableTongji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableTongji.RowCount = 1;
            this.tableTongji.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbcTongji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcTongji.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] { this.tabPage1, this.tabPage2 });
            this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] { this.tableLayoutPanel5, this.panelTongjiColumn });
            this.tabPage1.Title = "统计";
            this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] { this.labdgvNew, this.dgvNews, this.dgvOther, this.panelPages });
            this.tabPage2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPage2.Title = "列表";
            this.panelTongjiColumn.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbColumn, this.rbLine });
            this.panelTongjiColumn.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTongjiColumn.Size = new System.Drawing.Size(1088, 26);
            this.rbColumn.Checked = true;
            this.rbColumn.Location = new System.Drawing.Point(5, 3);
            this.rbColumn.Size = new System.Drawing.Size(80, 20);
            this.rbColumn.Values.Text = "柱状图";
            this.rbColumn.CheckedChanged += new System.EventHandler(this.rbColumn_CheckedChanged);
            this.rbLine.Location = new System.Drawing.Point(90, 3);
            this.rbLine.Size = new System.Drawing.Size(80, 20);
            this.rbLine.Values.Text = "折线图";
            this.rbLine.CheckedChanged += new System.EventHandler(this.rbLine_CheckedChanged);
            // 
            // tableLayoutPanel5:上为每日条数 chart1,下为倾向饼图 chart2 和柱图 chart3
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.chart1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.chart2, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.chart3, 1, 1);
            this.tableLayoutPanel5.SetColumnSpan(this.chart1, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            series1.ChartArea = "ChartArea1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            chartArea2.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea2);
            this.chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            series2.ChartArea = "ChartArea1";
            series2.Name = "Series1";
            this.chart2.Series.Add(series2);
            chartArea3.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea3);
            this.chart3.Dock = System.Windows.Forms.DockStyle.Fill;
            series3.ChartArea = "ChartArea1";
            series3.Name = "Series1";
            this.chart3.Series.Add(series3);
            // 
            // labdgvNew:列表上沿的色条(maxForm 按窗体大小调宽)
            // 
            this.labdgvNew.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);
            this.labdgvNew.Size = new System.Drawing.Size(983, 3);
            // 
            // dgvNews:网络媒体列表,行 Tag 为 aryWebPage 下标;第 0 列勾选,第 1 列打开,
            // 第 5 列相似条数(+/-),第 6 列相似组(隐藏),第 7 列展开/收起
            // 
            this.dgvNews.AllowUserToAddRows = false;
            this.dgvNews.AllowUserToDeleteRows = false;
            this.dgvNews.BackgroundColor = System.Drawing.Color.White;
            this.dgvNews.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column8, this.Column7 });
            this.dgvNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNews.ReadOnly = true;
            this.dgvNews.RowHeadersVisible = false;
            this.dgvNews.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNews.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNews_CellClick);
            this.dgvNews.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNews_CellContentClick);
            this.Column1.HeaderText = "";
            this.Column2.HeaderText = "标题";
            this.Column3.HeaderText = "来源";
            this.Column4.HeaderText = "时间";
            this.Column5.HeaderText = "倾向";
            this.Column6.HeaderText = "相似";
            this.Column8.Visible = false;
            this.Column7.HeaderText = "";
            // 
            // dgvOther:博客、论坛、广播列表,列 0 勾选,列 1 打开
            // 
            this.dgvOther.AllowUserToAddRows = false;
            this.dgvOther.AllowUserToDeleteRows = false;
            this.dgvOther.BackgroundColor = System.Drawing.Color.White;
            this.dgvOther.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column9, this.Column10, this.Column11, this.Column12, this.Column13, this.Column14 });
            this.dgvOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOther.ReadOnly = true;
            this.dgvOther.RowHeadersVisible = false;
            this.dgvOther.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOther.Visible = false;
            this.dgvOther.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOther_CellClick);
            this.Column9.HeaderText = "";
            this.Column10.HeaderText = "标题";
            this.Column11.HeaderText = "来源";
            this.Column12.HeaderText = "时间";
            this.Column13.HeaderText = "倾向";
            this.Column14.Visible = false;
            // 
            // panelPages:首页、上/下翻页码条、尾页、共几页、转到第几页
            // 
            this.panelPages.Controls.AddRange(new System.Windows.Forms.Control[] { this.lklbFirstPage, this.pbPrev, this.panelPage, this.pbNext, this.lklbEndPage, this.labelCountPage, this.txtNumPage, this.pbGo });
            this.panelPages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPages.Size = new System.Drawing.Size(1088, 30);
            this.panelPages.Visible = false;
            this.lklbFirstPage.AutoSize = true;
            this.lklbFirstPage.Location = new System.Drawing.Point(10, 8);
            this.lklbFirstPage.Values.Text = "首页";
            this.lklbFirstPage.LinkClicked += new System.EventHandler(this.lklbFirstPage_LinkClicked);
            this.pbPrev.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);
            this.pbPrev.Location = new System.Drawing.Point(50, 7);
            this.pbPrev.Size = new System.Drawing.Size(16, 16);
            this.ttMessage.SetToolTip(this.pbPrev, "向前");
            this.pbPrev.Click += new System.EventHandler(this.pbPrev_Click);
            this.pbPrev.MouseEnter += new System.EventHandler(this.pbPrev_MouseEnter);
            this.pbPrev.MouseLeave += new System.EventHandler(this.pbPrev_MouseLeave);
            this.panelPage.AutoScroll = true;
            this.panelPage.Location = new System.Drawing.Point(72, 6);
            this.panelPage.Size = new System.Drawing.Size(300, 20);
            this.pbNext.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);
            this.pbNext.Location = new System.Drawing.Point(378, 7);
            this.pbNext.Size = new System.Drawing.Size(16, 16);
            this.ttMessage.SetToolTip(this.pbNext, "向后");
            this.pbNext.Click += new System.EventHandler(this.pbNext_Click);
            this.pbNext.MouseEnter += new System.EventHandler(this.pbNext_MouseEnter);
            this.pbNext.MouseLeave += new System.EventHandler(this.pbNext_MouseLeave);
            this.lklbEndPage.AutoSize = true;
            this.lklbEndPage.Location = new System.Drawing.Point(402, 8);
            this.lklbEndPage.Values.Text = "尾页";
            this.lklbEndPage.LinkClicked += new System.EventHandler(this.lklbEndPage_LinkClicked);
            this.labelCountPage.AutoSize = true;
            this.labelCountPage.Location = new System.Drawing.Point(450, 8);
            this.txtNumPage.Location = new System.Drawing.Point(520, 5);
            this.txtNumPage.Size = new System.Drawing.Size(40, 21);
            this.pbGo.BackColor = System.Drawing.Color.FromArgb(56, 103, 207);
            this.pbGo.Location = new System.Drawing.Point(566, 7);
            this.pbGo.Size = new System.Drawing.Size(16, 16);
            this.ttMessage.SetToolTip(this.pbGo, "转到");
            this.pbGo.Click += new System.EventHandler(this.pbGo_Click);
            // 
            // pNetMedia:网络媒体高级检索(关键词、标题/全文、时间段、站点树)
            // 
            this.pNetMedia.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtNetAllKeys, this.panel24, this.rbNetDay, this.rbNetWeek, this.rbNetMonth, this.dtpNetStartTime, this.dtpNetEndTime, this.btNetSearch, this.txtNetSite, this.tvNetMedia });
            this.pNetMedia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pNetMedia.Visible = false;
            this.txtNetAllKeys.Location = new System.Drawing.Point(10, 10);
            this.txtNetAllKeys.Size = new System.Drawing.Size(300, 21);
            this.txtNetAllKeys.Text = "请输入关键词/股票代码/股票简称";
            this.txtNetAllKeys.MouseEnter += new System.EventHandler(this.txtNetAllKeys_MouseEnter);
            this.txtNetAllKeys.Leave += new System.EventHandler(this.txtNetAllKeys_Leave);
            this.txtNetAllKeys.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNetAllKeys_KeyDown);
            this.txtNetAllKeys.TextChanged += new System.EventHandler(this.txtNetAllKeys_TextChanged);
            this.panel24.Controls.AddRange(new System.Windows.Forms.Control[] { this.radNetTitle, this.radNetContent });
            this.panel24.Location = new System.Drawing.Point(320, 7);
            this.panel24.Size = new System.Drawing.Size(130, 26);
            this.radNetTitle.Checked = true;
            this.radNetTitle.Location = new System.Drawing.Point(3, 3);
            this.radNetTitle.Size = new System.Drawing.Size(60, 20);
            this.radNetTitle.Values.Text = "标题";
            this.radNetTitle.CheckedChanged += new System.EventHandler(this.radNetTitle_CheckedChanged);
            this.radNetContent.Location = new System.Drawing.Point(65, 3);
            this.radNetContent.Size = new System.Drawing.Size(60, 20);
            this.radNetContent.Values.Text = "全文";
            this.radNetContent.CheckedChanged += new System.EventHandler(this.radNetContent_CheckedChanged);
            this.rbNetDay.Location = new System.Drawing.Point(10, 45);
            this.rbNetDay.Size = new System.Drawing.Size(65, 20);
            this.rbNetDay.Values.Text = "当天";
            this.rbNetDay.CheckedChanged += new System.EventHandler(this.rbNetDay_CheckedChanged);
            this.rbNetWeek.Location = new System.Drawing.Point(80, 45);
            this.rbNetWeek.Size = new System.Drawing.Size(65, 20);
            this.rbNetWeek.Values.Text = "一周";
            this.rbNetWeek.CheckedChanged += new System.EventHandler(this.rbNetWeek_CheckedChanged);
            this.rbNetMonth.Location = new System.Drawing.Point(150, 45);
            this.rbNetMonth.Size = new System.Drawing.Size(65, 20);
            this.rbNetMonth.Values.Text = "一月";
            this.rbNetMonth.CheckedChanged += new System.EventHandler(this.rbNetMonth_CheckedChanged);
            this.dtpNetStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpNetStartTime.Location = new System.Drawing.Point(230, 43);
            this.dtpNetStartTime.Size = new System.Drawing.Size(130, 21);
            this.dtpNetStartTime.Click += new System.EventHandler(this.dtpNetStartTime_Click);
            this.dtpNetStartTime.ValueChanged += new System.EventHandler(this.dtpNetStartTime_ValueChanged);
            this.dtpNetEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpNetEndTime.Location = new System.Drawing.Point(370, 43);
            this.dtpNetEndTime.Size = new System.Drawing.Size(130, 21);
            this.dtpNetEndTime.Click += new System.EventHandler(this.dtpNetEndTime_Click);
            this.dtpNetEndTime.ValueChanged += new System.EventHandler(this.dtpNetEndTime_ValueChanged);
            this.btNetSearch.Location = new System.Drawing.Point(510, 41);
            this.btNetSearch.Size = new System.Drawing.Size(75, 26);
            this.btNetSearch.Values.Text = "搜索";
            this.btNetSearch.Click += new System.EventHandler(this.btNetSearch_Click);
            this.txtNetSite.Location = new System.Drawing.Point(10, 80);
            this.txtNetSite.Size = new System.Drawing.Size(200, 21);
            this.txtNetSite.TextChanged += new System.EventHandler(this.txtNetSite_TextChanged);
            this.tvNetMedia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tvNetMedia.CheckBoxes = true;
            this.tvNetMedia.Location = new System.Drawing.Point(10, 110);
            this.tvNetMedia.Size = new System.Drawing.Size(500, 330);
            this.tvNetMedia.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvNetMedia_AfterCheck);
            // 
            // panelBlogBBS:博客、论坛高级检索(时间段)
            // 
            this.panelBlogBBS.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbBBSday, this.rbBBSweek, this.rbBBSmonth, this.dtpBBSorBLOGfirstTime, this.dtpBBSorBLOGendTime, this.btnAdSearch });
            this.panelBlogBBS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBlogBBS.Visible = false;
            this.rbBBSday.Location = new System.Drawing.Point(10, 12);
            this.rbBBSday.Size = new System.Drawing.Size(65, 20);
            this.rbBBSday.Values.Text = "当天";
            this.rbBBSday.CheckedChanged += new System.EventHandler(this.rbBBSday_CheckedChanged);
            this.rbBBSweek.Location = new System.Drawing.Point(80, 12);
            this.rbBBSweek.Size = new System.Drawing.Size(65, 20);
            this.rbBBSweek.Values.Text = "一周";
            this.rbBBSweek.CheckedChanged += new System.EventHandler(this.rbBBSweek_CheckedChanged);
            this.rbBBSmonth.Location = new System.Drawing.Point(150, 12);
            this.rbBBSmonth.Size = new System.Drawing.Size(65, 20);
            this.rbBBSmonth.Values.Text = "一月";
            this.rbBBSmonth.CheckedChanged += new System.EventHandler(this.rbBBSmonth_CheckedChanged);
            this.dtpBBSorBLOGfirstTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBBSorBLOGfirstTime.Location = new System.Drawing.Point(230, 10);
            this.dtpBBSorBLOGfirstTime.Size = new System.Drawing.Size(130, 21);
            this.dtpBBSorBLOGfirstTime.Click += new System.EventHandler(this.dtpBBSorBLOGfirstTime_Click);
            this.dtpBBSorBLOGfirstTime.ValueChanged += new System.EventHandler(this.dtpBBSorBLOGfirstTime_ValueChanged);
            this.dtpBBSorBLOGendTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBBSorBLOGendTime.Location = new System.Drawing.Point(370, 10);
            this.dtpBBSorBLOGendTime.Size = new System.Drawing.Size(130, 21);
            this.dtpBBSorBLOGendTime.Click += new System.EventHandler(this.dtpBBSorBLOGendTime_Click);
            this.dtpBBSorBLOGendTime.ValueChanged += new System.EventHandler(this.dtpBBSorBLOGendTime_ValueChanged);
            this.btnAdSearch.Location = new System.Drawing.Point(510, 8);
            this.btnAdSearch.Size = new System.Drawing.Size(75, 26);
            this.btnAdSearch.Values.Text = "搜索";
            this.btnAdSearch.Click += new System.EventHandler(this.btnAdSearch_Click);
            // 
            // panelRadio:广播电视高级检索(时间段、节目长短)
            // 
            this.panelRadio.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbRadioDay, this.rbRadioWeek, this.rbRadioMonth, this.panel23, this.btnRadioSearch });
            this.panelRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRadio.Visible = false;
            this.rbRadioDay.Location = new System.Drawing.Point(10, 12);
            this.rbRadioDay.Size = new System.Drawing.Size(65, 20);
            this.rbRadioDay.Values.Text = "当天";
            this.rbRadioDay.CheckedChanged += new System.EventHandler(this.rbRadioDay_CheckedChanged);
            this.rbRadioWeek.Location = new System.Drawing.Point(80, 12);
            this.rbRadioWeek.Size = new System.Drawing.Size(65, 20);
            this.rbRadioWeek.Values.Text = "一周";
            this.rbRadioWeek.CheckedChanged += new System.EventHandler(this.rbRadioWeek_CheckedChanged);
            this.rbRadioMonth.Location = new System.Drawing.Point(150, 12);
            this.rbRadioMonth.Size = new System.Drawing.Size(65, 20);
            this.rbRadioMonth.Values.Text = "一月";
            this.rbRadioMonth.CheckedChanged += new System.EventHandler(this.rbRadioMonth_CheckedChanged);
            this.panel23.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbShort, this.rbMiddle, this.rbLength });
            this.panel23.Location = new System.Drawing.Point(230, 6);
            this.panel23.Size = new System.Drawing.Size(210, 30);
            this.rbShort.Location = new System.Drawing.Point(3, 5);
            this.rbShort.Size = new System.Drawing.Size(65, 20);
            this.rbShort.Values.Text = "短";
            this.rbShort.CheckedChanged += new System.EventHandler(this.rbShort_CheckedChanged);
            this.rbMiddle.Location = new System.Drawing.Point(73, 5);
            this.rbMiddle.Size = new System.Drawing.Size(65, 20);
            this.rbMiddle.Values.Text = "中";
            this.rbMiddle.CheckedChanged += new System.EventHandler(this.rbMiddle_CheckedChanged);
            this.rbLength.Location = new System.Drawing.Point(143, 5);
            this.rbLength.Size = new System.Drawing.Size(65, 20);
            this.rbLength.Values.Text = "长";
            this.rbLength.CheckedChanged += new System.EventHandler(this.rbLength_CheckedChanged);
            this.btnRadioSearch.Location = new System.Drawing.Point(450, 8);
            this.btnRadioSearch.Size = new System.Drawing.Size(75, 26);
            this.btnRadioSearch.Values.Text = "搜索";
            this.btnRadioSearch.Click += new System.EventHandler(this.btnRadioSearch_Click);
            // 
            // MrcMains:停靠从后往前排,先加的 Fill 占剩下的区域,后加的 Top 在最上
            // 
            this.ClientSize = new System.Drawing.Size(1088, 680);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tableTongji, this.pNetMedia, this.panelBlogBBS, this.panelRadio, this.panel5, this.panelListTitle, this.tableLayoutPanel3, this.panelOption, this.panelTitle, this.msFavorite });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MrcMains";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "星河一键通";
            this.Load += new System.EventHandler(this.MrcMains_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MrcMains_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MrcMains_Paint);
            this.Resize += new System.EventHandler(this.MrcMains_Resize);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MrcMains_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
