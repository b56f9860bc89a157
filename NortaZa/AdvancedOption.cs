/*
 * Builds and runs a borderless pop-up form of tabbed search options, whose controls are all
 * created in InitializeComponent. On Load it gives the web, blog and forum date pickers a
 * year-month-day format and seeds the shared dates from whichever of those tabs is selected. It
 * then fills the web media tree from server XML. Each web, blog and forum date picker re-reads
 * both pickers of its tab on change and checks them with StartEndTime, then keeps the new text or
 * restores the last accepted one. All three tabs share the same four date fields, so the last
 * accepted text can come from another tab.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace NortaZa
{
    public partial class AdvancedOption : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public so a caller can pick the tab before showing the form; InitializeComponent sets
        /// SelectedIndex to 3, so Load seeds the dates from the forum pickers unless the caller
        /// changes it first.
        /// </summary>
        public Crownwood.DotNetMagic.Controls.TabControl tbcSearch;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPrintSite;
        private TreeView tvPrintMedia;
        private Button btnSub;
        private Panel panelAdvanced;
        private Button btnMedia;
        private TextBox txtAllKeys;
        private System.Windows.Forms.Label label1;
        private TextBox txtOtherWords;
        private System.Windows.Forms.Label label5;
        private RadioButton rbWeek;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private RadioButton rbMonth;
        private RadioButton rbDay;
        private DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label label3;
        private DateTimePicker dtpEndTime;
        private Panel panelLocation;
        private RadioButton radContent;
        private RadioButton radTitle;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage2;
        private System.Windows.Forms.Label label20;
        public TreeView tvNetMedia;
        private Button btNetSearch;
        public RadioButton rbNetWeek;
        private System.Windows.Forms.Label label2;
        public RadioButton rbNetMonth;
        public DateTimePicker dtpNetStartTime;
        public DateTimePicker dtpNetEndTime;
        public ComponentFactory.Krypton.Toolkit.KryptonTextBox txtNetSite;
        private Panel panel1;
        public RadioButton radNetContent;
        public RadioButton radNetTitle;
        private System.Windows.Forms.Label label7;
        private Panel panel2;
        private Button button2;
        private TextBox txtNetAllKeys;
        private System.Windows.Forms.Label label8;
        public TextBox txtNetOtherWords;
        private System.Windows.Forms.Label label9;
        public RadioButton rbNetDay;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage3;
        private Panel panel16;
        private Button btBlogSub;
        private TextBox txtBlogKeyWord;
        private Panel panel13;
        public RadioButton rbBlogMonth;
        public RadioButton rbBlogWeek;
        public RadioButton rbBlogDay;
        private System.Windows.Forms.Label label34;
        public DateTimePicker dtpBlogStartTime;
        private System.Windows.Forms.Label label35;
        public DateTimePicker dtpBlogEndTime;
        private System.Windows.Forms.Label label36;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage4;
        private Panel panel3;
        private Button btBbsSub;
        private TextBox txtBbsKeyWord;
        private Panel panel4;
        public RadioButton rbBbsMonth;
        public RadioButton rbBbsWeek;
        public RadioButton rbBbsDay;
        private System.Windows.Forms.Label label13;
        public DateTimePicker dtpBbsStartTime;
        private System.Windows.Forms.Label label14;
        public DateTimePicker dtpBbsEndTime;
        private System.Windows.Forms.Label label15;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage5;
        public RadioButton rbAllTime;
        private TextBox txtRadioKeyWord;
        private Panel panel5;
        public RadioButton radAllTime;
        public RadioButton rbLength;
        public RadioButton rbMiddle;
        public RadioButton rbShort;
        public RadioButton rbRadioMonth;
        public RadioButton rbRadioWeek;
        public System.Windows.Forms.Label label16;
        public RadioButton rbRadioDay;
        private Button btRadioSub;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage6;
        private RadioButton rbFilmMonth;
        private TextBox txtFilmKeyWord;
        private RadioButton rbFilmWeek;
        private RadioButton rbFilmDay;
        private Button btFilmSub;
        private System.Windows.Forms.Label label18;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage7;
        private RadioButton rbTvMonth;
        private TextBox txtTvKeyWord;
        private RadioButton rbTvWeek;
        private RadioButton rbTvDay;
        private Button btTvSub;
        private System.Windows.Forms.Label label19;
        public Button btnClose;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Scratch pair that StartEndTime compares; every date handler overwrites both just before
        /// calling it.
        /// </summary>
        private DateTime beginDt;
        private DateTime endDt;
        /// <summary>
        /// Last accepted start and end text of the web tab (sBeginDt, sEndDt), the blog tab and the
        /// forum tab; a rejected change puts its own tab's text back into the picker.
        /// </summary>
        private string sBeginDt;
        private string sEndDt;
        private string sBlogBeginDt;
        private string sBlogEndDt;
        private string sBbsBeginDt;
        private string sBbsEndDt;
        /// <summary>
        /// Public list, created empty in Load, so it is null until the form has loaded.
        /// </summary>
        public System.Collections.ArrayList aryDomain;
        public AdvancedOption()
        {
            // Required for Designer support.

            InitializeComponent();
        }
        /// <summary>
        /// Disposes the designer container only when one was created; called from Dispose.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }

        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            tbcSearch = new Crownwood.DotNetMagic.Controls.TabControl();
            tabPage1 = new Crownwood.DotNetMagic.Controls.TabPage();
            txtPrintSite = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            tvPrintMedia = new System.Windows.Forms.TreeView();
            btnSub = new System.Windows.Forms.Button();
            panelAdvanced = new System.Windows.Forms.Panel();
            btnMedia = new System.Windows.Forms.Button();
            txtAllKeys = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            txtOtherWords = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            rbWeek = new System.Windows.Forms.RadioButton();
            label6 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            rbMonth = new System.Windows.Forms.RadioButton();
            rbDay = new System.Windows.Forms.RadioButton();
            dtpStartTime = new System.Windows.Forms.DateTimePicker();
            label3 = new System.Windows.Forms.Label();
            dtpEndTime = new System.Windows.Forms.DateTimePicker();
            panelLocation = new System.Windows.Forms.Panel();
            radContent = new System.Windows.Forms.RadioButton();
            radTitle = new System.Windows.Forms.RadioButton();
            tabPage2 = new Crownwood.DotNetMagic.Controls.TabPage();
            txtNetSite = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            label20 = new System.Windows.Forms.Label();
            tvNetMedia = new System.Windows.Forms.TreeView();
            btNetSearch = new System.Windows.Forms.Button();
            rbNetWeek = new System.Windows.Forms.RadioButton();
            label2 = new System.Windows.Forms.Label();
            rbNetMonth = new System.Windows.Forms.RadioButton();
            dtpNetStartTime = new System.Windows.Forms.DateTimePicker();
            dtpNetEndTime = new System.Windows.Forms.DateTimePicker();
            panel1 = new System.Windows.Forms.Panel();
            radNetContent = new System.Windows.Forms.RadioButton();
            radNetTitle = new System.Windows.Forms.RadioButton();
            label7 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            button2 = new System.Windows.Forms.Button();
            txtNetAllKeys = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            txtNetOtherWords = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            rbNetDay = new System.Windows.Forms.RadioButton();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            tabPage3 = new Crownwood.DotNetMagic.Controls.TabPage();
            panel16 = new System.Windows.Forms.Panel();
            btBlogSub = new System.Windows.Forms.Button();
            txtBlogKeyWord = new System.Windows.Forms.TextBox();
            panel13 = new System.Windows.Forms.Panel();
            rbBlogMonth = new System.Windows.Forms.RadioButton();
            rbBlogWeek = new System.Windows.Forms.RadioButton();
            rbBlogDay = new System.Windows.Forms.RadioButton();
            label34 = new System.Windows.Forms.Label();
            dtpBlogStartTime = new System.Windows.Forms.DateTimePicker();
            label35 = new System.Windows.Forms.Label();
            dtpBlogEndTime = new System.Windows.Forms.DateTimePicker();
            label36 = new System.Windows.Forms.Label();
            tabPage4 = new Crownwood.DotNetMagic.Controls.TabPage();
            panel3 = new System.Windows.Forms.Panel();
            btBbsSub = new System.Windows.Forms.Button();
            txtBbsKeyWord = new System.Windows.Forms.TextBox();
            panel4 = new System.Windows.Forms.Panel();
            rbBbsMonth = new System.Windows.Forms.RadioButton();
            rbBbsWeek = new System.Windows.Forms.RadioButton();
            rbBbsDay = new System.Windows.Forms.RadioButton();
            label13 = new System.Windows.Forms.Label();
            dtpBbsStartTime = new System.Windows.Forms.DateTimePicker();
            label14 = new System.Windows.Forms.Label();
            dtpBbsEndTime = new System.Windows.Forms.DateTimePicker();
            label15 = new System.Windows.Forms.Label();
            tabPage5 = new Crownwood.DotNetMagic.Controls.TabPage();
            rbAllTime = new System.Windows.Forms.RadioButton();
            txtRadioKeyWord = new System.Windows.Forms.TextBox();
            panel5 = new System.Windows.Forms.Panel();
            radAllTime = new System.Windows.Forms.RadioButton();
            rbLength = new System.Windows.Forms.RadioButton();
            rbMiddle = new System.Windows.Forms.RadioButton();
            rbShort = new System.Windows.Forms.RadioButton();
            rbRadioMonth = new System.Windows.Forms.RadioButton();
            rbRadioWeek = new System.Windows.Forms.RadioButton();
            label16 = new System.Windows.Forms.Label();
            rbRadioDay = new System.Windows.Forms.RadioButton();
            btRadioSub = new System.Windows.Forms.Button();
            tabPage6 = new Crownwood.DotNetMagic.Controls.TabPage();
            rbFilmMonth = new System.Windows.Forms.RadioButton();
            txtFilmKeyWord = new System.Windows.Forms.TextBox();
            rbFilmWeek = new System.Windows.Forms.RadioButton();
            rbFilmDay = new System.Windows.Forms.RadioButton();
            btFilmSub = new System.Windows.Forms.Button();
            label18 = new System.Windows.Forms.Label();
            tabPage7 = new Crownwood.DotNetMagic.Controls.TabPage();
            rbTvMonth = new System.Windows.Forms.RadioButton();
            txtTvKeyWord = new System.Windows.Forms.TextBox();
            rbTvWeek = new System.Windows.Forms.RadioButton();
            rbTvDay = new System.Windows.Forms.RadioButton();
            btTvSub = new System.Windows.Forms.Button();
            label19 = new System.Windows.Forms.Label();
            btnClose = new System.Windows.Forms.Button();
            tbcSearch.SuspendLayout();
            tabPage1.SuspendLayout();
            panelAdvanced.SuspendLayout();
            panelLocation.SuspendLayout();
            tabPage2.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            tabPage3.SuspendLayout();
            panel16.SuspendLayout();
            panel13.SuspendLayout();
            tabPage4.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            tabPage5.SuspendLayout();
            panel5.SuspendLayout();
            tabPage6.SuspendLayout();
            tabPage7.SuspendLayout();
            SuspendLayout();
            // 
            // tbcSearch
            // 
            tbcSearch.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            tbcSearch.Location = new System.Drawing.Point(-7, 29);
            tbcSearch.Name = "tbcSearch";
            tbcSearch.OfficeDockSides = false;
            tbcSearch.SelectedIndex = 3;
            tbcSearch.ShowDropSelect = false;
            tbcSearch.Size = new System.Drawing.Size(243, 335);
            tbcSearch.TabIndex = 1;
            tbcSearch.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            tabPage1,
            tabPage2,
            tabPage3,
            tabPage4,
            tabPage5,
            tabPage6,
            tabPage7});
            tbcSearch.TextTips = true;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage1.Controls.Add(txtPrintSite);
            tabPage1.Controls.Add(tvPrintMedia);
            tabPage1.Controls.Add(btnSub);
            tabPage1.Controls.Add(panelAdvanced);
            tabPage1.Controls.Add(rbWeek);
            tabPage1.Controls.Add(label6);
            tabPage1.Controls.Add(label10);
            tabPage1.Controls.Add(label4);
            tabPage1.Controls.Add(rbMonth);
            tabPage1.Controls.Add(rbDay);
            tabPage1.Controls.Add(dtpStartTime);
            tabPage1.Controls.Add(label3);
            tabPage1.Controls.Add(dtpEndTime);
            tabPage1.Controls.Add(panelLocation);
            tabPage1.InactiveBackColor = System.Drawing.Color.Empty;
            tabPage1.InactiveTextBackColor = System.Drawing.Color.Empty;
            tabPage1.InactiveTextColor = System.Drawing.Color.Empty;
            tabPage1.Location = new System.Drawing.Point(1, 1);
            tabPage1.Name = "tabPage1";
            tabPage1.SelectBackColor = System.Drawing.Color.Empty;
            tabPage1.Selected = false;
            tabPage1.SelectTextBackColor = System.Drawing.Color.Empty;
            tabPage1.SelectTextColor = System.Drawing.Color.Empty;
            tabPage1.Size = new System.Drawing.Size(241, 310);
            tabPage1.TabIndex = 4;
            tabPage1.Title = "";
            tabPage1.ToolTip = "平媒";
            // 
            // txtPrintSite
            // 
            txtPrintSite.ImeMode = System.Windows.Forms.ImeMode.On;
            txtPrintSite.Location = new System.Drawing.Point(78, 195);
            txtPrintSite.Name = "txtPrintSite";
            txtPrintSite.Size = new System.Drawing.Size(117, 23);
            txtPrintSite.TabIndex = 49;
            // 
            // tvPrintMedia
            // 
            tvPrintMedia.CheckBoxes = true;
            tvPrintMedia.Location = new System.Drawing.Point(7, 225);
            tvPrintMedia.Name = "tvPrintMedia";
            tvPrintMedia.Size = new System.Drawing.Size(227, 97);
            tvPrintMedia.TabIndex = 48;
            // 
            // btnSub
            // 
            btnSub.Location = new System.Drawing.Point(196, 195);
            btnSub.Name = "btnSub";
            btnSub.Size = new System.Drawing.Size(43, 23);
            btnSub.TabIndex = 35;
            btnSub.Text = "搜 索";
            btnSub.UseVisualStyleBackColor = true;
            // 
            // panelAdvanced
            // 
            panelAdvanced.Controls.Add(btnMedia);
            panelAdvanced.Controls.Add(txtAllKeys);
            panelAdvanced.Controls.Add(label1);
            panelAdvanced.Controls.Add(txtOtherWords);
            panelAdvanced.Controls.Add(label5);
            panelAdvanced.Location = new System.Drawing.Point(2, 15);
            panelAdvanced.Name = "panelAdvanced";
            panelAdvanced.Size = new System.Drawing.Size(232, 62);
            panelAdvanced.TabIndex = 41;
            // 
            // btnMedia
            // 
            btnMedia.Location = new System.Drawing.Point(141, 187);
            btnMedia.Name = "btnMedia";
            btnMedia.Size = new System.Drawing.Size(82, 23);
            btnMedia.TabIndex = 28;
            btnMedia.Text = "搜 索";
            btnMedia.UseVisualStyleBackColor = true;
            // 
            // txtAllKeys
            // 
            txtAllKeys.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtAllKeys.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtAllKeys.ImeMode = System.Windows.Forms.ImeMode.On;
            txtAllKeys.Location = new System.Drawing.Point(83, 5);
            txtAllKeys.Name = "txtAllKeys";
            txtAllKeys.Size = new System.Drawing.Size(144, 21);
            txtAllKeys.TabIndex = 25;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(71, 12);
            label1.TabIndex = 20;
            label1.Text = "全部关键词:";
            // 
            // txtOtherWords
            // 
            txtOtherWords.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtOtherWords.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtOtherWords.ImeMode = System.Windows.Forms.ImeMode.On;
            txtOtherWords.Location = new System.Drawing.Point(83, 32);
            txtOtherWords.Name = "txtOtherWords";
            txtOtherWords.Size = new System.Drawing.Size(144, 21);
            txtOtherWords.TabIndex = 1;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(8, 36);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(71, 12);
            label5.TabIndex = 24;
            label5.Text = "包含任意词:";
            // 
            // rbWeek
            // 
            rbWeek.AutoSize = true;
            rbWeek.Location = new System.Drawing.Point(122, 89);
            rbWeek.Name = "rbWeek";
            rbWeek.Size = new System.Drawing.Size(47, 16);
            rbWeek.TabIndex = 45;
            rbWeek.TabStop = true;
            rbWeek.Text = "一周";
            rbWeek.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(5, 196);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(59, 12);
            label6.TabIndex = 42;
            label6.Text = "指定媒体:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(8, 91);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(59, 12);
            label10.TabIndex = 43;
            label10.Text = "选择时间:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(2, 165);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(71, 12);
            label4.TabIndex = 40;
            label4.Text = "关键词位置:";
            // 
            // rbMonth
            // 
            rbMonth.AutoSize = true;
            rbMonth.Location = new System.Drawing.Point(172, 89);
            rbMonth.Name = "rbMonth";
            rbMonth.Size = new System.Drawing.Size(47, 16);
            rbMonth.TabIndex = 46;
            rbMonth.TabStop = true;
            rbMonth.Text = "一月";
            rbMonth.UseVisualStyleBackColor = true;
            // 
            // rbDay
            // 
            rbDay.AutoSize = true;
            rbDay.Location = new System.Drawing.Point(78, 87);
            rbDay.Name = "rbDay";
            rbDay.Size = new System.Drawing.Size(47, 16);
            rbDay.TabIndex = 44;
            rbDay.TabStop = true;
            rbDay.Text = "一天";
            rbDay.UseVisualStyleBackColor = true;
            // 
            // dtpStartTime
            // 
            dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpStartTime.Location = new System.Drawing.Point(78, 105);
            dtpStartTime.Name = "dtpStartTime";
            dtpStartTime.Size = new System.Drawing.Size(123, 21);
            dtpStartTime.TabIndex = 36;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(5, 132);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(59, 12);
            label3.TabIndex = 39;
            label3.Text = "结束日期:";
            // 
            // dtpEndTime
            // 
            dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpEndTime.Location = new System.Drawing.Point(79, 132);
            dtpEndTime.Name = "dtpEndTime";
            dtpEndTime.Size = new System.Drawing.Size(123, 21);
            dtpEndTime.TabIndex = 37;
            // 
            // panelLocation
            // 
            panelLocation.Controls.Add(radContent);
            panelLocation.Controls.Add(radTitle);
            panelLocation.Location = new System.Drawing.Point(78, 159);
            panelLocation.Name = "panelLocation";
            panelLocation.Size = new System.Drawing.Size(149, 27);
            panelLocation.TabIndex = 47;
            // 
            // radContent
            // 
            radContent.AutoSize = true;
            radContent.BackColor = System.Drawing.Color.Transparent;
            radContent.Location = new System.Drawing.Point(59, 6);
            radContent.Name = "radContent";
            radContent.Size = new System.Drawing.Size(47, 16);
            radContent.TabIndex = 5;
            radContent.Text = "正文";
            radContent.UseVisualStyleBackColor = false;
            // 
            // radTitle
            // 
            radTitle.AutoSize = true;
            radTitle.BackColor = System.Drawing.Color.Transparent;
            radTitle.Checked = true;
            radTitle.Location = new System.Drawing.Point(5, 6);
            radTitle.Name = "radTitle";
            radTitle.Size = new System.Drawing.Size(47, 16);
            radTitle.TabIndex = 4;
            radTitle.TabStop = true;
            radTitle.Text = "标题";
            radTitle.UseVisualStyleBackColor = false;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(txtNetSite);
            tabPage2.Controls.Add(label20);
            tabPage2.Controls.Add(tvNetMedia);
            tabPage2.Controls.Add(btNetSearch);
            tabPage2.Controls.Add(rbNetWeek);
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(rbNetMonth);
            tabPage2.Controls.Add(dtpNetStartTime);
            tabPage2.Controls.Add(dtpNetEndTime);
            tabPage2.Controls.Add(panel1);
            tabPage2.Controls.Add(label7);
            tabPage2.Controls.Add(panel2);
            tabPage2.Controls.Add(rbNetDay);
            tabPage2.Controls.Add(label11);
            tabPage2.Controls.Add(label12);
            tabPage2.InactiveBackColor = System.Drawing.Color.Empty;
            tabPage2.InactiveTextBackColor = System.Drawing.Color.Empty;
            tabPage2.InactiveTextColor = System.Drawing.Color.Empty;
            tabPage2.Location = new System.Drawing.Point(1, 1);
            tabPage2.Name = "tabPage2";
            tabPage2.SelectBackColor = System.Drawing.Color.Empty;
            tabPage2.Selected = false;
            tabPage2.SelectTextBackColor = System.Drawing.Color.Empty;
            tabPage2.SelectTextColor = System.Drawing.Color.Empty;
            tabPage2.Size = new System.Drawing.Size(241, 310);
            tabPage2.TabIndex = 5;
            tabPage2.Title = "网媒";
            tabPage2.ToolTip = "网媒";
            // 
            // txtNetSite
            // 
            txtNetSite.Location = new System.Drawing.Point(77, 214);
            txtNetSite.Name = "txtNetSite";
            txtNetSite.Size = new System.Drawing.Size(152, 23);
            txtNetSite.TabIndex = 38;
            txtNetSite.TextChanged += new System.EventHandler(txtNetSite_TextChanged);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(8, 127);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(59, 12);
            label20.TabIndex = 49;
            label20.Text = "开始日期:";
            // 
            // tvNetMedia
            // 
            tvNetMedia.CheckBoxes = true;
            tvNetMedia.Location = new System.Drawing.Point(8, 245);
            tvNetMedia.Name = "tvNetMedia";
            tvNetMedia.Size = new System.Drawing.Size(230, 77);
            tvNetMedia.TabIndex = 48;
            tvNetMedia.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(tvNetMedia_NodeMouseClick);
            // 
            // btNetSearch
            // 
            btNetSearch.Location = new System.Drawing.Point(197, 213);
            btNetSearch.Name = "btNetSearch";
            btNetSearch.Size = new System.Drawing.Size(43, 23);
            btNetSearch.TabIndex = 35;
            btNetSearch.Text = "搜 索";
            btNetSearch.UseVisualStyleBackColor = true;
            btNetSearch.Visible = false;
            // 
            // rbNetWeek
            // 
            rbNetWeek.AutoSize = true;
            rbNetWeek.Location = new System.Drawing.Point(132, 89);
            rbNetWeek.Name = "rbNetWeek";
            rbNetWeek.Size = new System.Drawing.Size(47, 16);
            rbNetWeek.TabIndex = 45;
            rbNetWeek.TabStop = true;
            rbNetWeek.Text = "一周";
            rbNetWeek.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(8, 91);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(59, 12);
            label2.TabIndex = 43;
            label2.Text = "选择时间:";
            // 
            // rbNetMonth
            // 
            rbNetMonth.AutoSize = true;
            rbNetMonth.Location = new System.Drawing.Point(187, 89);
            rbNetMonth.Name = "rbNetMonth";
            rbNetMonth.Size = new System.Drawing.Size(47, 16);
            rbNetMonth.TabIndex = 46;
            rbNetMonth.TabStop = true;
            rbNetMonth.Text = "一月";
            rbNetMonth.UseVisualStyleBackColor = true;
            // 
            // dtpNetStartTime
            // 
            dtpNetStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpNetStartTime.Location = new System.Drawing.Point(80, 123);
            dtpNetStartTime.Name = "dtpNetStartTime";
            dtpNetStartTime.Size = new System.Drawing.Size(123, 21);
            dtpNetStartTime.TabIndex = 36;
            dtpNetStartTime.ValueChanged += new System.EventHandler(dtpNetStartTime_ValueChanged);
            // 
            // dtpNetEndTime
            // 
            dtpNetEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpNetEndTime.Location = new System.Drawing.Point(81, 152);
            dtpNetEndTime.Name = "dtpNetEndTime";
            dtpNetEndTime.Size = new System.Drawing.Size(123, 21);
            dtpNetEndTime.TabIndex = 37;
            dtpNetEndTime.ValueChanged += new System.EventHandler(dtpNetEndTime_ValueChanged);
            // 
            // panel1
            // 
            panel1.Controls.Add(radNetContent);
            panel1.Controls.Add(radNetTitle);
            panel1.Location = new System.Drawing.Point(80, 179);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(149, 27);
            panel1.TabIndex = 47;
            // 
            // radNetContent
            // 
            radNetContent.AutoSize = true;
            radNetContent.BackColor = System.Drawing.Color.Transparent;
            radNetContent.Location = new System.Drawing.Point(59, 6);
            radNetContent.Name = "radNetContent";
            radNetContent.Size = new System.Drawing.Size(47, 16);
            radNetContent.TabIndex = 5;
            radNetContent.Text = "正文";
            radNetContent.UseVisualStyleBackColor = false;
            // 
            // radNetTitle
            // 
            radNetTitle.AutoSize = true;
            radNetTitle.BackColor = System.Drawing.Color.Transparent;
            radNetTitle.Checked = true;
            radNetTitle.Location = new System.Drawing.Point(5, 6);
            radNetTitle.Name = "radNetTitle";
            radNetTitle.Size = new System.Drawing.Size(47, 16);
            radNetTitle.TabIndex = 4;
            radNetTitle.TabStop = true;
            radNetTitle.Text = "标题";
            radNetTitle.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(8, 152);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(59, 12);
            label7.TabIndex = 39;
            label7.Text = "结束日期:";
            // 
            // panel2
            // 
            panel2.Controls.Add(button2);
            panel2.Controls.Add(txtNetAllKeys);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(txtNetOtherWords);
            panel2.Controls.Add(label9);
            panel2.Location = new System.Drawing.Point(-2, 15);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(232, 62);
            panel2.TabIndex = 41;
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(141, 187);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(82, 23);
            button2.TabIndex = 28;
            button2.Text = "搜 索";
            button2.UseVisualStyleBackColor = true;
            // 
            // txtNetAllKeys
            // 
            txtNetAllKeys.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtNetAllKeys.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtNetAllKeys.ImeMode = System.Windows.Forms.ImeMode.On;
            txtNetAllKeys.Location = new System.Drawing.Point(83, 5);
            txtNetAllKeys.Name = "txtNetAllKeys";
            txtNetAllKeys.Size = new System.Drawing.Size(144, 21);
            txtNetAllKeys.TabIndex = 25;
            txtNetAllKeys.Visible = false;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(10, 14);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(71, 12);
            label8.TabIndex = 20;
            label8.Text = "全部关键词:";
            label8.Visible = false;
            // 
            // txtNetOtherWords
            // 
            txtNetOtherWords.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtNetOtherWords.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtNetOtherWords.ImeMode = System.Windows.Forms.ImeMode.On;
            txtNetOtherWords.Location = new System.Drawing.Point(83, 32);
            txtNetOtherWords.Name = "txtNetOtherWords";
            txtNetOtherWords.Size = new System.Drawing.Size(144, 21);
            txtNetOtherWords.TabIndex = 1;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(8, 36);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(71, 12);
            label9.TabIndex = 24;
            label9.Text = "包含任意词:";
            // 
            // rbNetDay
            // 
            rbNetDay.AutoSize = true;
            rbNetDay.Location = new System.Drawing.Point(80, 87);
            rbNetDay.Name = "rbNetDay";
            rbNetDay.Size = new System.Drawing.Size(47, 16);
            rbNetDay.TabIndex = 44;
            rbNetDay.TabStop = true;
            rbNetDay.Text = "一天";
            rbNetDay.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(-2, 185);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(71, 12);
            label11.TabIndex = 40;
            label11.Text = "关键词位置:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(9, 216);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(59, 12);
            label12.TabIndex = 42;
            label12.Text = "指定媒体:";
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(panel16);
            tabPage3.Controls.Add(panel13);
            tabPage3.InactiveBackColor = System.Drawing.Color.Empty;
            tabPage3.InactiveTextBackColor = System.Drawing.Color.Empty;
            tabPage3.InactiveTextColor = System.Drawing.Color.Empty;
            tabPage3.Location = new System.Drawing.Point(1, 1);
            tabPage3.Name = "tabPage3";
            tabPage3.SelectBackColor = System.Drawing.Color.Empty;
            tabPage3.Selected = false;
            tabPage3.SelectTextBackColor = System.Drawing.Color.Empty;
            tabPage3.SelectTextColor = System.Drawing.Color.Empty;
            tabPage3.Size = new System.Drawing.Size(241, 310);
            tabPage3.TabIndex = 6;
            tabPage3.Title = "博客";
            tabPage3.ToolTip = "博客";
            // 
            // panel16
            // 
            panel16.Controls.Add(btBlogSub);
            panel16.Controls.Add(txtBlogKeyWord);
            panel16.Location = new System.Drawing.Point(8, 102);
            panel16.Name = "panel16";
            panel16.Size = new System.Drawing.Size(231, 28);
            panel16.TabIndex = 34;
            panel16.Visible = false;
            // 
            // btBlogSub
            // 
            btBlogSub.Location = new System.Drawing.Point(182, 3);
            btBlogSub.Name = "btBlogSub";
            btBlogSub.Size = new System.Drawing.Size(43, 23);
            btBlogSub.TabIndex = 37;
            btBlogSub.Text = "搜 索";
            btBlogSub.UseVisualStyleBackColor = true;
            btBlogSub.Visible = false;
            // 
            // txtBlogKeyWord
            // 
            txtBlogKeyWord.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtBlogKeyWord.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtBlogKeyWord.ImeMode = System.Windows.Forms.ImeMode.On;
            txtBlogKeyWord.Location = new System.Drawing.Point(47, 5);
            txtBlogKeyWord.Name = "txtBlogKeyWord";
            txtBlogKeyWord.Size = new System.Drawing.Size(130, 21);
            txtBlogKeyWord.TabIndex = 30;
            txtBlogKeyWord.Visible = false;
            // 
            // panel13
            // 
            panel13.Controls.Add(rbBlogMonth);
            panel13.Controls.Add(rbBlogWeek);
            panel13.Controls.Add(rbBlogDay);
            panel13.Controls.Add(label34);
            panel13.Controls.Add(dtpBlogStartTime);
            panel13.Controls.Add(label35);
            panel13.Controls.Add(dtpBlogEndTime);
            panel13.Controls.Add(label36);
            panel13.Location = new System.Drawing.Point(10, 3);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(228, 100);
            panel13.TabIndex = 33;
            // 
            // rbBlogMonth
            // 
            rbBlogMonth.AutoSize = true;
            rbBlogMonth.Location = new System.Drawing.Point(177, 14);
            rbBlogMonth.Name = "rbBlogMonth";
            rbBlogMonth.Size = new System.Drawing.Size(47, 16);
            rbBlogMonth.TabIndex = 41;
            rbBlogMonth.TabStop = true;
            rbBlogMonth.Text = "一月";
            rbBlogMonth.UseVisualStyleBackColor = true;
            // 
            // rbBlogWeek
            // 
            rbBlogWeek.AutoSize = true;
            rbBlogWeek.Location = new System.Drawing.Point(128, 14);
            rbBlogWeek.Name = "rbBlogWeek";
            rbBlogWeek.Size = new System.Drawing.Size(47, 16);
            rbBlogWeek.TabIndex = 40;
            rbBlogWeek.TabStop = true;
            rbBlogWeek.Text = "一周";
            rbBlogWeek.UseVisualStyleBackColor = true;
            // 
            // rbBlogDay
            // 
            rbBlogDay.AutoSize = true;
            rbBlogDay.Location = new System.Drawing.Point(79, 14);
            rbBlogDay.Name = "rbBlogDay";
            rbBlogDay.Size = new System.Drawing.Size(47, 16);
            rbBlogDay.TabIndex = 39;
            rbBlogDay.TabStop = true;
            rbBlogDay.Text = "一天";
            rbBlogDay.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(6, 16);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(59, 12);
            label34.TabIndex = 38;
            label34.Text = "选择时间:";
            // 
            // dtpBlogStartTime
            // 
            dtpBlogStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpBlogStartTime.Location = new System.Drawing.Point(79, 37);
            dtpBlogStartTime.Name = "dtpBlogStartTime";
            dtpBlogStartTime.Size = new System.Drawing.Size(123, 21);
            dtpBlogStartTime.TabIndex = 34;
            dtpBlogStartTime.ValueChanged += new System.EventHandler(dtpBlogStartTime_ValueChanged);
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(4, 41);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(59, 12);
            label35.TabIndex = 36;
            label35.Text = "开始日期:";
            // 
            // dtpBlogEndTime
            // 
            dtpBlogEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpBlogEndTime.Location = new System.Drawing.Point(79, 65);
            dtpBlogEndTime.Name = "dtpBlogEndTime";
            dtpBlogEndTime.Size = new System.Drawing.Size(123, 21);
            dtpBlogEndTime.TabIndex = 35;
            dtpBlogEndTime.ValueChanged += new System.EventHandler(dtpBlogEndTime_ValueChanged);
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(4, 69);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(59, 12);
            label36.TabIndex = 37;
            label36.Text = "结束日期:";
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(panel3);
            tabPage4.Controls.Add(panel4);
            tabPage4.InactiveBackColor = System.Drawing.Color.Empty;
            tabPage4.InactiveTextBackColor = System.Drawing.Color.Empty;
            tabPage4.InactiveTextColor = System.Drawing.Color.Empty;
            tabPage4.Location = new System.Drawing.Point(1, 1);
            tabPage4.Name = "tabPage4";
            tabPage4.SelectBackColor = System.Drawing.Color.Empty;
            tabPage4.SelectTextBackColor = System.Drawing.Color.Empty;
            tabPage4.SelectTextColor = System.Drawing.Color.Empty;
            tabPage4.Size = new System.Drawing.Size(241, 310);
            tabPage4.TabIndex = 7;
            tabPage4.Title = "论坛";
            tabPage4.ToolTip = "论坛";
            // 
            // panel3
            // 
            panel3.Controls.Add(btBbsSub);
            panel3.Controls.Add(txtBbsKeyWord);
            panel3.Location = new System.Drawing.Point(8, 119);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(231, 28);
            panel3.TabIndex = 34;
            panel3.Visible = false;
            // 
            // btBbsSub
            // 
            btBbsSub.Location = new System.Drawing.Point(182, 3);
            btBbsSub.Name = "btBbsSub";
            btBbsSub.Size = new System.Drawing.Size(43, 23);
            btBbsSub.TabIndex = 37;
            btBbsSub.Text = "搜 索";
            btBbsSub.UseVisualStyleBackColor = true;
            // 
            // txtBbsKeyWord
            // 
            txtBbsKeyWord.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtBbsKeyWord.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtBbsKeyWord.ImeMode = System.Windows.Forms.ImeMode.On;
            txtBbsKeyWord.Location = new System.Drawing.Point(47, 5);
            txtBbsKeyWord.Name = "txtBbsKeyWord";
            txtBbsKeyWord.Size = new System.Drawing.Size(130, 21);
            txtBbsKeyWord.TabIndex = 30;
            // 
            // panel4
            // 
            panel4.Controls.Add(rbBbsMonth);
            panel4.Controls.Add(rbBbsWeek);
            panel4.Controls.Add(rbBbsDay);
            panel4.Controls.Add(label13);
            panel4.Controls.Add(dtpBbsStartTime);
            panel4.Controls.Add(label14);
            panel4.Controls.Add(dtpBbsEndTime);
            panel4.Controls.Add(label15);
            panel4.Location = new System.Drawing.Point(10, 20);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(228, 100);
            panel4.TabIndex = 33;
            // 
            // rbBbsMonth
            // 
            rbBbsMonth.AutoSize = true;
            rbBbsMonth.Location = new System.Drawing.Point(177, 14);
            rbBbsMonth.Name = "rbBbsMonth";
            rbBbsMonth.Size = new System.Drawing.Size(47, 16);
            rbBbsMonth.TabIndex = 41;
            rbBbsMonth.TabStop = true;
            rbBbsMonth.Text = "一月";
            rbBbsMonth.UseVisualStyleBackColor = true;
            // 
            // rbBbsWeek
            // 
            rbBbsWeek.AutoSize = true;
            rbBbsWeek.Location = new System.Drawing.Point(128, 14);
            rbBbsWeek.Name = "rbBbsWeek";
            rbBbsWeek.Size = new System.Drawing.Size(47, 16);
            rbBbsWeek.TabIndex = 40;
            rbBbsWeek.TabStop = true;
            rbBbsWeek.Text = "一周";
            rbBbsWeek.UseVisualStyleBackColor = true;
            // 
            // rbBbsDay
            // 
            rbBbsDay.AutoSize = true;
            rbBbsDay.Location = new System.Drawing.Point(79, 14);
            rbBbsDay.Name = "rbBbsDay";
            rbBbsDay.Size = new System.Drawing.Size(47, 16);
            rbBbsDay.TabIndex = 39;
            rbBbsDay.TabStop = true;
            rbBbsDay.Text = "一天";
            rbBbsDay.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(6, 16);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(59, 12);
            label13.TabIndex = 38;
            label13.Text = "选择时间:";
            // 
            // dtpBbsStartTime
            // 
            dtpBbsStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpBbsStartTime.Location = new System.Drawing.Point(79, 37);
            dtpBbsStartTime.Name = "dtpBbsStartTime";
            dtpBbsStartTime.Size = new System.Drawing.Size(123, 21);
            dtpBbsStartTime.TabIndex = 34;
            dtpBbsStartTime.ValueChanged += new System.EventHandler(dtpBbsStartTime_ValueChanged);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(4, 41);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(59, 12);
            label14.TabIndex = 36;
            label14.Text = "开始日期:";
            // 
            // dtpBbsEndTime
            // 
            dtpBbsEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpBbsEndTime.Location = new System.Drawing.Point(79, 65);
            dtpBbsEndTime.Name = "dtpBbsEndTime";
            dtpBbsEndTime.Size = new System.Drawing.Size(123, 21);
            dtpBbsEndTime.TabIndex = 35;
            dtpBbsEndTime.ValueChanged += new System.EventHandler(dtpBbsEndTime_ValueChanged);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(4, 69);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(59, 12);
            label15.TabIndex = 37;
            label15.Text = "结束日期:";
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(rbAllTime);
            tabPage5.Controls.Add(txtRadioKeyWord);
            tabPage5.Controls.Add(panel5);
            tabPage5.Controls.Add(rbRadioMonth);
            tabPage5.Controls.Add(rbRadioWeek);
            tabPage5.Controls.Add(label16);
            tabPage5.Controls.Add(rbRadioDay);
            tabPage5.Controls.Add(btRadioSub);
            tabPage5.InactiveBackColor = System.Drawing.Color.Empty;
            tabPage5.InactiveTextBackColor = System.Drawing.Color.Empty;
            tabPage5.InactiveTextColor = System.Drawing.Color.Empty;
            tabPage5.Location = new System.Drawing.Point(1, 1);
            tabPage5.Name = "tabPage5";
            tabPage5.SelectBackColor = System.Drawing.Color.Empty;
            tabPage5.Selected = false;
            tabPage5.SelectTextBackColor = System.Drawing.Color.Empty;
            tabPage5.SelectTextColor = System.Drawing.Color.Empty;
            tabPage5.Size = new System.Drawing.Size(241, 310);
            tabPage5.TabIndex = 8;
            tabPage5.Title = "视频";
            tabPage5.ToolTip = "视频";
            // 
            // rbAllTime
            // 
            rbAllTime.AutoSize = true;
            rbAllTime.Checked = true;
            rbAllTime.Location = new System.Drawing.Point(25, 114);
            rbAllTime.Name = "rbAllTime";
            rbAllTime.Size = new System.Drawing.Size(71, 16);
            rbAllTime.TabIndex = 53;
            rbAllTime.TabStop = true;
            rbAllTime.Text = "所有时间";
            rbAllTime.UseVisualStyleBackColor = true;
            // 
            // txtRadioKeyWord
            // 
            txtRadioKeyWord.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtRadioKeyWord.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtRadioKeyWord.ImeMode = System.Windows.Forms.ImeMode.On;
            txtRadioKeyWord.Location = new System.Drawing.Point(27, 144);
            txtRadioKeyWord.Name = "txtRadioKeyWord";
            txtRadioKeyWord.Size = new System.Drawing.Size(119, 21);
            txtRadioKeyWord.TabIndex = 48;
            txtRadioKeyWord.Visible = false;
            // 
            // panel5
            // 
            panel5.Controls.Add(radAllTime);
            panel5.Controls.Add(rbLength);
            panel5.Controls.Add(rbMiddle);
            panel5.Controls.Add(rbShort);
            panel5.Location = new System.Drawing.Point(77, 3);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(110, 90);
            panel5.TabIndex = 46;
            // 
            // radAllTime
            // 
            radAllTime.AutoSize = true;
            radAllTime.Checked = true;
            radAllTime.Location = new System.Drawing.Point(5, 5);
            radAllTime.Name = "radAllTime";
            radAllTime.Size = new System.Drawing.Size(71, 16);
            radAllTime.TabIndex = 46;
            radAllTime.TabStop = true;
            radAllTime.Text = "全部时长";
            radAllTime.UseVisualStyleBackColor = true;
            // 
            // rbLength
            // 
            rbLength.AutoSize = true;
            rbLength.Location = new System.Drawing.Point(5, 67);
            rbLength.Name = "rbLength";
            rbLength.Size = new System.Drawing.Size(89, 16);
            rbLength.TabIndex = 2;
            rbLength.Text = "长(>20分钟)";
            rbLength.UseVisualStyleBackColor = true;
            // 
            // rbMiddle
            // 
            rbMiddle.AutoSize = true;
            rbMiddle.Location = new System.Drawing.Point(5, 47);
            rbMiddle.Name = "rbMiddle";
            rbMiddle.Size = new System.Drawing.Size(95, 16);
            rbMiddle.TabIndex = 1;
            rbMiddle.Text = "中(5-20分钟)";
            rbMiddle.UseVisualStyleBackColor = true;
            // 
            // rbShort
            // 
            rbShort.AutoSize = true;
            rbShort.Location = new System.Drawing.Point(5, 27);
            rbShort.Name = "rbShort";
            rbShort.Size = new System.Drawing.Size(83, 16);
            rbShort.TabIndex = 0;
            rbShort.Text = "短(<5分钟)";
            rbShort.UseVisualStyleBackColor = true;
            // 
            // rbRadioMonth
            // 
            rbRadioMonth.AutoSize = true;
            rbRadioMonth.Location = new System.Drawing.Point(197, 114);
            rbRadioMonth.Name = "rbRadioMonth";
            rbRadioMonth.Size = new System.Drawing.Size(47, 16);
            rbRadioMonth.TabIndex = 52;
            rbRadioMonth.Text = "一月";
            rbRadioMonth.UseVisualStyleBackColor = true;
            // 
            // rbRadioWeek
            // 
            rbRadioWeek.AutoSize = true;
            rbRadioWeek.Location = new System.Drawing.Point(148, 114);
            rbRadioWeek.Name = "rbRadioWeek";
            rbRadioWeek.Size = new System.Drawing.Size(47, 16);
            rbRadioWeek.TabIndex = 51;
            rbRadioWeek.Text = "一周";
            rbRadioWeek.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(24, 95);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(59, 12);
            label16.TabIndex = 47;
            label16.Text = "发布时间:";
            // 
            // rbRadioDay
            // 
            rbRadioDay.AutoSize = true;
            rbRadioDay.Location = new System.Drawing.Point(99, 114);
            rbRadioDay.Name = "rbRadioDay";
            rbRadioDay.Size = new System.Drawing.Size(47, 16);
            rbRadioDay.TabIndex = 50;
            rbRadioDay.Text = "一天";
            rbRadioDay.UseVisualStyleBackColor = true;
            // 
            // btRadioSub
            // 
            btRadioSub.Location = new System.Drawing.Point(167, 144);
            btRadioSub.Name = "btRadioSub";
            btRadioSub.Size = new System.Drawing.Size(43, 23);
            btRadioSub.TabIndex = 49;
            btRadioSub.Text = "搜 索";
            btRadioSub.UseVisualStyleBackColor = true;
            btRadioSub.Visible = false;
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(rbFilmMonth);
            tabPage6.Controls.Add(txtFilmKeyWord);
            tabPage6.Controls.Add(rbFilmWeek);
            tabPage6.Controls.Add(rbFilmDay);
            tabPage6.Controls.Add(btFilmSub);
            tabPage6.Controls.Add(label18);
            tabPage6.InactiveBackColor = System.Drawing.Color.Empty;
            tabPage6.InactiveTextBackColor = System.Drawing.Color.Empty;
            tabPage6.InactiveTextColor = System.Drawing.Color.Empty;
            tabPage6.Location = new System.Drawing.Point(1, 1);
            tabPage6.Name = "tabPage6";
            tabPage6.SelectBackColor = System.Drawing.Color.Empty;
            tabPage6.Selected = false;
            tabPage6.SelectTextBackColor = System.Drawing.Color.Empty;
            tabPage6.SelectTextColor = System.Drawing.Color.Empty;
            tabPage6.Size = new System.Drawing.Size(241, 310);
            tabPage6.TabIndex = 9;
            tabPage6.Title = "";
            tabPage6.ToolTip = "电影";
            // 
            // rbFilmMonth
            // 
            rbFilmMonth.AutoSize = true;
            rbFilmMonth.Location = new System.Drawing.Point(172, 36);
            rbFilmMonth.Name = "rbFilmMonth";
            rbFilmMonth.Size = new System.Drawing.Size(47, 16);
            rbFilmMonth.TabIndex = 50;
            rbFilmMonth.Text = "一月";
            rbFilmMonth.UseVisualStyleBackColor = true;
            // 
            // txtFilmKeyWord
            // 
            txtFilmKeyWord.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtFilmKeyWord.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtFilmKeyWord.ImeMode = System.Windows.Forms.ImeMode.On;
            txtFilmKeyWord.Location = new System.Drawing.Point(46, 58);
            txtFilmKeyWord.Name = "txtFilmKeyWord";
            txtFilmKeyWord.Size = new System.Drawing.Size(124, 21);
            txtFilmKeyWord.TabIndex = 46;
            // 
            // rbFilmWeek
            // 
            rbFilmWeek.AutoSize = true;
            rbFilmWeek.Location = new System.Drawing.Point(123, 36);
            rbFilmWeek.Name = "rbFilmWeek";
            rbFilmWeek.Size = new System.Drawing.Size(47, 16);
            rbFilmWeek.TabIndex = 49;
            rbFilmWeek.Text = "一周";
            rbFilmWeek.UseVisualStyleBackColor = true;
            // 
            // rbFilmDay
            // 
            rbFilmDay.AutoSize = true;
            rbFilmDay.Checked = true;
            rbFilmDay.Location = new System.Drawing.Point(74, 36);
            rbFilmDay.Name = "rbFilmDay";
            rbFilmDay.Size = new System.Drawing.Size(47, 16);
            rbFilmDay.TabIndex = 48;
            rbFilmDay.TabStop = true;
            rbFilmDay.Text = "一天";
            rbFilmDay.UseVisualStyleBackColor = true;
            // 
            // btFilmSub
            // 
            btFilmSub.Location = new System.Drawing.Point(176, 58);
            btFilmSub.Name = "btFilmSub";
            btFilmSub.Size = new System.Drawing.Size(43, 23);
            btFilmSub.TabIndex = 47;
            btFilmSub.Text = "搜 索";
            btFilmSub.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(17, 36);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(59, 12);
            label18.TabIndex = 45;
            label18.Text = "发布时间:";
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(rbTvMonth);
            tabPage7.Controls.Add(txtTvKeyWord);
            tabPage7.Controls.Add(rbTvWeek);
            tabPage7.Controls.Add(rbTvDay);
            tabPage7.Controls.Add(btTvSub);
            tabPage7.Controls.Add(label19);
            tabPage7.InactiveBackColor = System.Drawing.Color.Empty;
            tabPage7.InactiveTextBackColor = System.Drawing.Color.Empty;
            tabPage7.InactiveTextColor = System.Drawing.Color.Empty;
            tabPage7.Location = new System.Drawing.Point(1, 1);
            tabPage7.Name = "tabPage7";
            tabPage7.SelectBackColor = System.Drawing.Color.Empty;
            tabPage7.Selected = false;
            tabPage7.SelectTextBackColor = System.Drawing.Color.Empty;
            tabPage7.SelectTextColor = System.Drawing.Color.Empty;
            tabPage7.Size = new System.Drawing.Size(241, 310);
            tabPage7.TabIndex = 10;
            tabPage7.Title = "";
            tabPage7.ToolTip = "电视";
            // 
            // rbTvMonth
            // 
            rbTvMonth.AutoSize = true;
            rbTvMonth.Location = new System.Drawing.Point(183, 38);
            rbTvMonth.Name = "rbTvMonth";
            rbTvMonth.Size = new System.Drawing.Size(47, 16);
            rbTvMonth.TabIndex = 56;
            rbTvMonth.Text = "一月";
            rbTvMonth.UseVisualStyleBackColor = true;
            // 
            // txtTvKeyWord
            // 
            txtTvKeyWord.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtTvKeyWord.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtTvKeyWord.ImeMode = System.Windows.Forms.ImeMode.On;
            txtTvKeyWord.Location = new System.Drawing.Point(57, 60);
            txtTvKeyWord.Name = "txtTvKeyWord";
            txtTvKeyWord.Size = new System.Drawing.Size(124, 21);
            txtTvKeyWord.TabIndex = 52;
            // 
            // rbTvWeek
            // 
            rbTvWeek.AutoSize = true;
            rbTvWeek.Location = new System.Drawing.Point(134, 38);
            rbTvWeek.Name = "rbTvWeek";
            rbTvWeek.Size = new System.Drawing.Size(47, 16);
            rbTvWeek.TabIndex = 55;
            rbTvWeek.Text = "一周";
            rbTvWeek.UseVisualStyleBackColor = true;
            // 
            // rbTvDay
            // 
            rbTvDay.AutoSize = true;
            rbTvDay.Checked = true;
            rbTvDay.Location = new System.Drawing.Point(85, 38);
            rbTvDay.Name = "rbTvDay";
            rbTvDay.Size = new System.Drawing.Size(47, 16);
            rbTvDay.TabIndex = 54;
            rbTvDay.TabStop = true;
            rbTvDay.Text = "一天";
            rbTvDay.UseVisualStyleBackColor = true;
            // 
            // btTvSub
            // 
            btTvSub.Location = new System.Drawing.Point(187, 60);
            btTvSub.Name = "btTvSub";
            btTvSub.Size = new System.Drawing.Size(43, 23);
            btTvSub.TabIndex = 53;
            btTvSub.Text = "搜 索";
            btTvSub.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(28, 38);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(59, 12);
            label19.TabIndex = 51;
            label19.Text = "发布时间:";
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(153, 1);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 2;
            btnClose.Text = "确定";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // AdvancedOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(233, 340);
            this.Controls.Add(btnClose);
            this.Controls.Add(tbcSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AdvancedOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.AdvancedOption_Load);
            tbcSearch.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            panelAdvanced.ResumeLayout(false);
            panelAdvanced.PerformLayout();
            panelLocation.ResumeLayout(false);
            panelLocation.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            tabPage3.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panel16.PerformLayout();
            panel13.ResumeLayout(false);
            panel13.PerformLayout();
            tabPage4.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            tabPage7.ResumeLayout(false);
            tabPage7.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private void btnClose_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Parses both web pickers' text, so it depends on the year-month-day format set in Load.
        /// With start the 10th and end the 5th, StartEndTime fails and the start text reverts.
        /// </summary>
        private void dtpNetStartTime_ValueChanged(object sender, System.EventArgs e)
        {
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it can't read. That is why Load sets the "yyyy-MM-dd" format before any picker
            // text is parsed.
            beginDt = Convert.ToDateTime(dtpNetStartTime.Text);
            endDt = Convert.ToDateTime(dtpNetEndTime.Text);
            // StartEndTime reads only the shared beginDt and endDt fields, so both must be
            // assigned from this tab's pickers immediately before the call.
            if (StartEndTime())
            {
                // The accepted text becomes the value a later rejected start date reverts to.
                sBeginDt = dtpNetStartTime.Text;
            }
            else
            {
                // Setting Text changes the picker's value, which raises this handler again with
                // the restored text.
                dtpNetStartTime.Text = sBeginDt;
            }
        }

        /// <summary>
        /// Mirror of the start handler, but it keeps or restores the end text in sEndDt.
        /// </summary>
        private void dtpNetEndTime_ValueChanged(object sender, System.EventArgs e)
        {
            // Both pickers are re-read rather than only the one that changed. This way the check
            // always compares the current pair, whichever side moved.
            beginDt = Convert.ToDateTime(dtpNetStartTime.Text);
            endDt = Convert.ToDateTime(dtpNetEndTime.Text);
            if (StartEndTime())
            {
                sEndDt = dtpNetEndTime.Text;
            }
            else
            {
                // When no end date has been accepted since Load, this restores the end text
                // captured in Load. Setting Text raises this handler again, and the restored value
                // passes as long as the start picker has not moved.
                dtpNetEndTime.Text = sEndDt;
            }
        }
        /// <summary>
        /// Returns true when beginDt is not later than endDt, so equal dates pass. Picker text has
        /// no time part, so a start and end on the same day compare equal. On failure it shows the
        /// message before returning false.
        /// </summary>
        private bool StartEndTime()
        {
            bool inOrder = false;
            // CompareTo returns a positive number only when beginDt is strictly later than endDt.
            // With start day 7 and end day 7 it returns 0 and the pair is accepted; with start day
            // 8 and end day 7 it is rejected.
            if (beginDt.CompareTo(endDt) > 0)
            {
                // The message box is modal, so the handler that called this waits until the user
                // closes it before reverting the picker.
                MessageBox.Show("开始时间不能大于结束时间!");
            }
            else
            {
                inOrder = true;
            }
            return inOrder;
        }

        /// <summary>
        /// Order matters: the custom formats are set before any picker Text is parsed, and the tree
        /// is loaded last because a load failure ends the application.
        /// </summary>
        private void AdvancedOption_Load(object sender, System.EventArgs e)
        {

            // The list starts empty here; CheckedTvKind later replaces it with a new list instead
            // of clearing this one.
            aryDomain = new ArrayList();

            // Only the web, blog and forum pickers get this format. The first tab's dtpStartTime
            // and dtpEndTime keep a Custom format with no custom string set here, and they have no
            // ValueChanged handlers.
            dtpNetStartTime.CustomFormat = "yyyy-MM-dd";
            dtpNetEndTime.CustomFormat = "yyyy-MM-dd";
            dtpBlogStartTime.CustomFormat = "yyyy-MM-dd";
            dtpBlogEndTime.CustomFormat = "yyyy-MM-dd";
            dtpBbsStartTime.CustomFormat = "yyyy-MM-dd";
            dtpBbsEndTime.CustomFormat = "yyyy-MM-dd";
            // The index is read after the formats are set, so every Text parsed below is already
            // in year-month-day form.
            int index = tbcSearch.SelectedIndex;

            // Index 1 is the web tab, 2 the blog tab and 3 the forum tab; any other tab leaves
            // beginDt and endDt at their default DateTime.
            if (index == 1)
            {
                // These values only seed beginDt and endDt; each date handler overwrites both
                // before calling StartEndTime, so they matter only if something reads them before
                // the first change.
                beginDt = Convert.ToDateTime(dtpNetStartTime.Text);
                endDt = Convert.ToDateTime(dtpNetEndTime.Text);
            }
            else if (index == 2)
            {
                beginDt = Convert.ToDateTime(dtpBlogStartTime.Text);
                endDt = Convert.ToDateTime(dtpBlogEndTime.Text);
            }
            else if (index == 3)
            {
                beginDt = Convert.ToDateTime(dtpBbsStartTime.Text);
                endDt = Convert.ToDateTime(dtpBbsEndTime.Text);
            }
            // Each tab's pickers seed its own last accepted text.
            sBeginDt = dtpNetStartTime.Text;
            // These six strings are the fallback for the first rejected edit on each picker. Until
            // a change is accepted, a rejected date returns to the text the picker showed at Load.
            sEndDt = dtpNetEndTime.Text;
            sBlogBeginDt = dtpBlogStartTime.Text;
            sBlogEndDt = dtpBlogEndTime.Text;
            sBbsBeginDt = dtpBbsStartTime.Text;
            sBbsEndDt = dtpBbsEndTime.Text;


            // Only the web media tree is filled here; tvPrintMedia on the first tab is left empty.
            InitTreeView("netMedia.xml", tvNetMedia);
        }
        /// <summary>
        /// Empties the tree, then passes the server XML address and the tree to
        /// ReadWriteXml.XMLToTree.
        /// </summary>
        private void InitTreeView(string fileName, TreeView theTreeView)
        {
            ReadWriteXml myReadXml = null;

            // Clearing first means a repeated call rebuilds the tree instead of appending a second
            // copy of the nodes.
            theTreeView.Nodes.Clear();
            myReadXml = new ReadWriteXml();

            // The read is wrapped so that any exception from fetching or parsing the XML reaches
            // the handler below instead of escaping Load.
            try
            {
                // The address is CommonData.sHttp followed by "/xml/" and the file name, so
                // "netMedia.xml" ends up under the xml folder of that base.
                myReadXml.XMLToTree(CommonData.sHttp + "/xml/" + fileName, theTreeView);
            }
            catch (Exception e)
            {
                // Any failure while loading shows its message and then ends the message loop and
                // the application, so the form never runs with a half-built tree.
                MessageBox.Show(e.Message + ";请稍候再试!");
                // ExitThread ends this thread's message loop and Exit then asks all application
                // windows to close. The return makes sure nothing after the catch runs on the
                // failed load.
                Application.ExitThread();
                Application.Exit();
                return;
            }
        }

        /// <summary>
        /// Keeps check marks in step one level deep, in both directions. It works from the clicked
        /// node's Checked value.
        /// </summary>
        private void tvNetMedia_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // The empty catch swallows every exception in this handler, including the one from a
            // top-level leaf, so a click never surfaces an error.
            try
            {
                // A node with children copies its own check state to each direct child;
                // grandchildren are left as they are.
                if (e.Node.Nodes.Count > 0)
                {
                    // Setting a child's Checked from code does not raise NodeMouseClick, so the
                    // copy stops at the direct children.
                    if (e.Node.Checked)
                    {
                        foreach (TreeNode tn in e.Node.Nodes)
                            tn.Checked = true;
                    }
                    else
                    {
                        foreach (TreeNode tn in e.Node.Nodes)
                            tn.Checked = false;
                    }
                }
                else
                {
                    // For a leaf, the parent is checked only if every sibling is checked. The loop
                    // stops at the first unchecked sibling, so one unchecked leaf among five
                    // unchecks the parent.
                    bool allChecked = false;
                    // A top-level leaf has no Parent; the exception this raises is caught below
                    // and the click changes nothing else.
                    foreach (TreeNode tn in e.Node.Parent.Nodes)
                    {
                        // The clicked leaf is itself in its parent's Nodes, so the loop runs at
                        // least once; a lone checked child makes allChecked true and checks its
                        // parent.
                        if (tn.Checked)
                        {
                            allChecked = true;
                        }
                        else
                        {
                            allChecked = false;
                            break;
                        }
                    }
                    // Checking or unchecking the parent here does not update the grandparent,
                    // because only a mouse click runs this handler.
                    e.Node.Parent.Checked = allChecked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtNetSite_TextChanged(object sender, System.EventArgs e)
        {
            // The emptiness test uses the untrimmed text, so input of only spaces reaches
            // SearchTvKind as an empty string.
            if (txtNetSite.Text == "")
            {
                // An empty box collapses the whole tree rather than searching, so clearing the
                // text undoes the expansion done by earlier matches.
                tvNetMedia.CollapseAll();
            }
            else
            {
                // Trimming happens only for the search, so "  news " is searched as "news". Text
                // of only spaces is searched as an empty string, which IndexOf finds at 0 in every
                // node; every node then matches and the last one visited ends up selected.
                SearchTvKind(tvNetMedia, tvNetMedia.Nodes, txtNetSite.Text.Trim());
            }
        }

        /// <summary>
        /// 按站点名或域名查找树节点：展开并选中文字或 Tag(域名)含 kind 的节点
        /// </summary>
        public static void SearchTvKind(TreeView theTreeView, TreeNodeCollection nodes, string kind)
        {
            foreach (TreeNode tn in nodes)
            {
                // IndexOf(string) is culture-sensitive and case-sensitive, so "News" does not
                // match "news". A null Tag is skipped rather than turned into text.
                if (tn.Text.IndexOf(kind) >= 0 || (tn.Tag != null && tn.Tag.ToString().IndexOf(kind) >= 0))
                {
                    tn.EnsureVisible();
                    // Every match overwrites SelectedNode, so the final selection is the last
                    // match in depth-first order. If a parent and one of its children both match,
                    // the child ends up selected.
                    theTreeView.SelectedNode = tn;
                }
                // The recursion runs for matching and non-matching nodes alike, so matches deep
                // under an unmatched parent are still found and made visible.
                SearchTvKind(theTreeView, tn.Nodes, kind);
            }
        }

        /// <summary>
        /// 把树中选中站点的域名(Tag)收集到 aryDomain
        /// </summary>
        public void CheckedTvKind(TreeNodeCollection nodes)
        {
            // A new list is assigned rather than the old one cleared, so a caller still holding
            // the previous aryDomain reference keeps the earlier contents.
            aryDomain = new ArrayList();
            AddCheckedKind(nodes);
        }

        /// <summary>
        /// Walks the nodes depth-first, visiting each parent before its children, and appends to
        /// whatever list aryDomain currently refers to.
        /// </summary>
        private void AddCheckedKind(TreeNodeCollection nodes)
        {
            foreach (TreeNode tn in nodes)
            {
                // A checked parent that has a Tag is added as well as its checked children.
                // Duplicate Tag strings are not filtered, so the same text can appear more than
                // once.
                if (tn.Checked && tn.Tag != null)
                {
                    aryDomain.Add(tn.Tag.ToString());
                }
                // Children are visited even when their parent is unchecked, so a checked child
                // under an unchecked parent is still collected.
                AddCheckedKind(tn.Nodes);
            }
        }

        /// <summary>
        /// Same check-and-restore pattern as the web tab, applied to the blog pickers with the
        /// blog's own sBlogBeginDt.
        /// </summary>
        private void dtpBlogStartTime_ValueChanged(object sender, System.EventArgs e)
        {
            // As on the web tab, text from both blog pickers is parsed each time, so the blog
            // pickers also depend on the format Load sets.
            beginDt = Convert.ToDateTime(dtpBlogStartTime.Text);
            endDt = Convert.ToDateTime(dtpBlogEndTime.Text);
            if (StartEndTime())
            {
                sBlogBeginDt = dtpBlogStartTime.Text;
            }
            else
            {
                // Setting Text re-enters this handler with the restored value; if the end picker
                // has not changed, that value passes and is stored again.
                dtpBlogStartTime.Text = sBlogBeginDt;
            }
        }

        /// <summary>
        /// Blog end-date counterpart; a rejected end date reverts to sBlogEndDt.
        /// </summary>
        private void dtpBlogEndTime_ValueChanged(object sender, System.EventArgs e)
        {
            // The end handler re-reads the start picker too, so moving the end date before the
            // current start date is rejected.
            beginDt = Convert.ToDateTime(dtpBlogStartTime.Text);
            endDt = Convert.ToDateTime(dtpBlogEndTime.Text);
            if (StartEndTime())
            {
                sBlogEndDt = dtpBlogEndTime.Text;
            }
            else
            {
                // Reverts only the end picker; the start picker and its stored text are left
                // unchanged.
                dtpBlogEndTime.Text = sBlogEndDt;
            }
        }

        /// <summary>
        /// Forum start-date version of the same pattern; it is also the tab Load seeds from by
        /// default.
        /// </summary>
        private void dtpBbsStartTime_ValueChanged(object sender, System.EventArgs e)
        {
            // With the default tab index of 3, these are the pickers whose values Load also copied
            // into beginDt and endDt.
            beginDt = Convert.ToDateTime(dtpBbsStartTime.Text);
            endDt = Convert.ToDateTime(dtpBbsEndTime.Text);
            if (StartEndTime())
            {
                sBbsBeginDt = dtpBbsStartTime.Text;
            }
            else
            {
                // Restores the forum start text kept in sBbsBeginDt, which is separate from the
                // web and blog values.
                dtpBbsStartTime.Text = sBbsBeginDt;
            }
        }

        /// <summary>
        /// Forum end-date version; accepted text becomes sBbsEndDt.
        /// </summary>
        private void dtpBbsEndTime_ValueChanged(object sender, System.EventArgs e)
        {
            // Reads both forum pickers, so the check is always between the current forum start and
            // end.
            beginDt = Convert.ToDateTime(dtpBbsStartTime.Text);
            endDt = Convert.ToDateTime(dtpBbsEndTime.Text);
            if (StartEndTime())
            {
                sBbsEndDt = dtpBbsEndTime.Text;
            }
            else
            {
                // If nothing has been accepted since Load, this puts back the forum end text
                // captured there.
                dtpBbsEndTime.Text = sBbsEndDt;
            }
        }
        /// <summary>
        /// When disposing, the finally block runs base.Dispose even if disposing the container
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members such as the component container are disposed only on the disposing
            // path; the finalizer path skips them and goes straight to base.Dispose.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // When called from a finalizer, only the base class cleanup runs and
                // DisposeComponents is not called.
                base.Dispose(disposing);
            }
        }
    }
}
