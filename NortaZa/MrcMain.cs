/*
 * Holds the main window's shared state and sets the window up. Fields carry the current search:
 * keywords, date range, paging counters, worker threads and result lists. They also hold one
 * download helper per media type, plus Win32 constants and user32 imports for dragging the window
 * and changing its style bits and system menu. The constructor hides the form, records the startup
 * folder, builds the controls through InitializeComponent and then calls maxForm. If either call
 * throws, the finally block disposes the half-built form before the exception leaves. Dispose
 * frees the designer component container and then hands off to the base form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;
using System.Security.Cryptography;


using System.Web.Security;

namespace NortaZa
{
    public partial class MrcMain : Form
    {
        #region "属性"
        /// <summary>
        /// System.ValueType is a class, so these fields can hold null; a struct assigned to them is
        /// boxed, and reading it back needs a cast.
        /// </summary>
        public ValueType user = null;
        public ValueType users = null;
        public int userID;
        protected string keyWord;
        /// <summary>
        /// The three thread fields start null and are not assigned by the constructor, so code that
        /// joins or aborts them must check for null first.
        /// </summary>
        protected Thread threadMain = null;
        protected Thread threadExecute = null;
        protected Thread threadSubWork = null;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        protected int threadCount = 0;
        /// <summary>
        /// Because it is static, this one ArrayList is shared by every MrcMain instance and lasts
        /// for the life of the process rather than the form.
        /// </summary>
        protected static ArrayList aryWebPage = new ArrayList();//将查询结果保存至arrayList

        /// <summary>
        /// arySelect starts null, unlike aryDomain below, which starts as an empty list; code
        /// reading arySelect must allow for null.
        /// </summary>
        protected ArrayList arySelect = null;
        protected ArrayList aryDomain = new ArrayList();
        protected DateTime dtDouble; //单日信息可以采集到时间

        /// <summary>
        /// Until assigned, these DateTime fields hold DateTime.MinValue, not null, so an unset
        /// range cannot be told apart by a null check.
        /// </summary>
        protected DateTime beginDt;
        protected DateTime tempBeginDt;
        protected DateTime endDt;
        /// <summary>
        /// Starts false.
        /// </summary>
        protected bool isMaxForm = false;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public SortedList sl;
        public string tempKeyWord;
        public int dateCount;
        public int pageCount;
        public int pageIndex;
        public int num = 0;


        /// <summary>
        /// Date bounds kept as strings, null until set.
        /// </summary>
        public string begin_date = null;
        public string end_date = null;

        /// <summary>
        /// listViewIndex starts at 0 and listViewCount at 100; the constructor does not change
        /// either.
        /// </summary>
        public int listViewIndex = 0;
        public int listViewCount = 100;
        public int iRadioLen = 360000;

        /// <summary>
        /// Starts false.
        /// </summary>
        public bool stopFlag = false;
        public bool isDisRadio;

        public string playSize = null;

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public bool wordOrExcel = true;
        public string filePath;
        public int intExport;
        /// <summary>
        /// Starts false.
        /// </summary>
        public bool isDownloadThread = false;
        //下载用变量
        public SortedList lWellOrBad;
        /// <summary>
        /// htPage starts as an empty Hashtable, while lWellOrBad above stays null until assigned;
        /// intWell and intBad start at 0.
        /// </summary>
        public Hashtable htPage = new Hashtable();
        public int intWell;
        public int intBad;
        /// <summary>
        /// An array of ten slots, all null at construction; each thread must be created and stored
        /// before it is started or joined.
        /// </summary>
        public Thread[] downloadThreads = new Thread[10];

        /// <summary>
        /// Win32 system-command message. Sent after ReleaseCapture with wParam SC_MOVE + HTCAPTION
        /// (0xF010 + 0x0002 = 0xF012), it makes Windows move the window as if its caption were
        /// being dragged.
        /// </summary>
        public static int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// A window-class style bit for a drop shadow. It has the same value, 0x20000, as
        /// WS_MINIMIZEBOX below, but it belongs to class styles, not to the window style read
        /// through GWL_STYLE, so the two must not be mixed.
        /// </summary>
        public static int CS_DropSHADOW = 0x20000;
        public static int SC_MOVE = 0xF010;
        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to read or write the window style word.
        /// </summary>
        public static int GWL_STYLE = (-16);
        /// <summary>
        /// Window style bits. To change one, read the style with GetWindowLong, OR in or mask out
        /// the bit, and write it back with SetWindowLong.
        /// </summary>
        public static int WS_SYSMENU = 0x80000;
        public static int WS_MINIMIZEBOX = 0x20000;
        public static int WS_MAXIMIZEBOX = 0x10000;
        /// <summary>
        /// WS_THICKFRAME is the sizing border; clearing it stops the user resizing the window by
        /// its edges.
        /// </summary>
        public static int WS_THICKFRAME = 0x00040000;
        public static int HTCAPTION = 0x0002;
        /// <summary>
        /// MF_BYCOMMAND (0) tells DeleteMenu and EnableMenuItem that the item argument is a command
        /// ID, such as SC_MOVE, rather than a zero-based position.
        /// </summary>
        public static int MF_BYCOMMAND = 0x00000000;
        /// <summary>
        /// MF_GRAYED and MF_DISABLED can be ORed together (value 3) to grey out a menu item and
        /// stop it being chosen.
        /// </summary>
        public static int MF_GRAYED = 0x00000001;
        public static int MF_DISABLED = 0x00000002;

        /// <summary>
        /// Releases the mouse capture, so the SendMessage move command that follows can take over
        /// the drag.
        /// </summary>
        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Returns the 32-bit value at nIndex, such as the style word when it is given GWL_STYLE.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Writes dwNewLong at nIndex and returns the previous value; a style change here is
        /// applied to the live window.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// With bRevert false, returns a handle to the window's copy of the system menu, which
        /// DeleteMenu and EnableMenuItem then edit; with true, the menu goes back to the default.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);

        /// <summary>
        /// Removes an item from the menu handle returned by GetSystemMenu; it returns false if the
        /// item is not found.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool DeleteMenu(IntPtr hMenu, int uPosition, int uFlags);

        /// <summary>
        /// Sets an item's enabled, greyed or disabled state from the MF_ flags above; unlike
        /// DeleteMenu, the item stays in the menu.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool EnableMenuItem(IntPtr hMenu, int uIDEnableItem, int uEnable);

        public int iSameCountBak;
        public string[] aryKeyWords;
        public int pageNumber;
        /// <summary>
        /// There is one download helper per media type. Field initializers run before the
        /// constructor body, so all six exist before the try block starts, and an exception from
        /// any of their constructors escapes without reaching the finally block.
        /// </summary>
        public WebDownLoad webDownload=new WebDownLoad();
        public RadioWebDownLoad radioWebDownLoad=new RadioWebDownLoad();
        public FilmTvWebDownLoad filmTvWebDownLoad = new FilmTvWebDownLoad();
        public BbsWebDownLoad bbsWebDownLoad = new BbsWebDownLoad();
        public BlogWebDownLoad blogWebDownload = new BlogWebDownLoad();
        public WeiboWebDownLoad weiboWebDownLoad = new WeiboWebDownLoad();

        /// <summary>
        /// Holds five slots that are all null until events are created and stored;
        /// WaitHandle.WaitAll rejects an array that contains null.
        /// </summary>
        public AutoResetEvent[] aryAR = new AutoResetEvent[5]; 

        #region   鼠标按下的移动窗体有关变量
        /// <summary>
        /// Mouse position and button state recorded while the window is being dragged.
        /// </summary>
        public bool bUpLeft;
        public int intMouseX;
        public int intMouseY;
        /// <summary>
        /// sClickItem and sObjClickItem start null; sObjClickItem is a ValueType, so it boxes any
        /// struct stored in it.
        /// </summary>
        public string sClickItem = null;
        public ValueType sObjClickItem = null;
        /// <summary>
        /// Starts true.
        /// </summary>
        public bool isRun = true;
        /// <summary>
        /// AdvancedOption and InputConfim below are created once with the form and reused, not
        /// built each time they are needed.
        /// </summary>
        public AdvancedOption advanceOption = new AdvancedOption();
        public int intCount;
        public int intTabPage;
        /// <summary>
        /// Static, so shared by every instance.
        /// </summary>
        public static Mutex mtx = new Mutex();
        public int intLimit;
        public InputConfim inputConfim = new InputConfim();
        /// <summary>
        /// Starts as an empty Hashtable.
        /// </summary>
        public System.Collections.Hashtable htPageIndex = new System.Collections.Hashtable();
        /// <summary>
        /// Starts as an empty list.
        /// </summary>
        public ArrayList aryStopThread = new ArrayList();
        public bool threadExit;
        /// <summary>
        /// Null until set.
        /// </summary>
        public string timeOut = null;
        #endregion

        #endregion

        #region "核心功能块"
        /// <summary>
        /// Any exception from the try block still reaches the caller, because there is no catch;
        /// the finally only cleans up first.
        /// </summary>
        public MrcMain()
        {
            // Set to true only after every setup step has finished, so the finally block can tell
            // a completed setup from one that threw.
            bool setupDone = false;
            try
            {
                // Set before InitializeComponent, so the form starts hidden while its controls are
                // built.
                this.Visible = false; //支持快速启动
                // Assigned first, so the startup path is already in place when InitializeComponent
                // and maxForm run.
                CommonData.filePathName = Application.StartupPath;
                //初始化系统
                InitializeComponent();

                // Runs after InitializeComponent, so the controls it may touch already exist.
                maxForm();

                // Reached only if both calls above returned normally.
                setupDone = true;
            }
            finally
            {
                if (setupDone == false)
                {
                    // Goes through this class's Dispose override, so the components container
                    // with its timers, tooltip and worker is disposed on this path too.
                    this.Dispose(true);
                }
            }
        }
        #endregion

        #region 微软自动生成代码，不允许修改
        //对话框释放的资源清单
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelTool;
        private System.Windows.Forms.PictureBox pFavorites;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.TextBox txtFoot;
        private System.Windows.Forms.TreeView treeView2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPrintSite;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// The ListViewEx controls lvNews, lvRadio, lvFilm and lvWeibo each list results for one
        /// media type, with their own ColumnHeader fields.
        /// </summary>
        private CSharpWin.ListViewEx lvNews;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private CSharpWin.ListViewEx lvRadio;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private CSharpWin.ListViewEx lvFilm;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.WebBrowser wbRadio;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.ContextMenuStrip cmsOpen;
        private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制CToolStripMenuItem;
        private System.Windows.Forms.Panel panelPause;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.PictureBox pbAccount;
        private System.Windows.Forms.PictureBox pWord;
        private System.Windows.Forms.PictureBox pFavrote;
        private System.Windows.Forms.PictureBox pExcel;
        private System.Windows.Forms.PictureBox pCustom;
        private System.Windows.Forms.PictureBox pHelp;
        private System.Windows.Forms.PictureBox pQuit;
        private System.Windows.Forms.Panel pMMC;
        private System.Windows.Forms.PictureBox pMaximize;
        private System.Windows.Forms.PictureBox pClose;
        private System.Windows.Forms.PictureBox pMinimize;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kGroup;
        /// <summary>
        /// The search tab control; its pages hold the keyword, date-range and option inputs for
        /// each media type.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.TabControl tbcSearch;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage1;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage2;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage3;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage4;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage5;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage6;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage7;
        private System.Windows.Forms.Button btnSub;
        private System.Windows.Forms.Panel panelAdvanced;
        private System.Windows.Forms.Button btnMedia;
        private System.Windows.Forms.TextBox txtAllKeys;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOtherWords;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbWeek;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbMonth;
        private System.Windows.Forms.RadioButton rbDay;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Panel panelLocation;
        private System.Windows.Forms.RadioButton radContent;
        private System.Windows.Forms.RadioButton radTitle;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.RadioButton rbFilmMonth;
        private System.Windows.Forms.TextBox txtFilmKeyWord;
        private System.Windows.Forms.RadioButton rbFilmWeek;
        private System.Windows.Forms.RadioButton rbFilmDay;
        private System.Windows.Forms.Button btFilmSub;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton rbTvMonth;
        private System.Windows.Forms.TextBox txtTvKeyWord;
        private System.Windows.Forms.RadioButton rbTvWeek;
        private System.Windows.Forms.RadioButton rbTvDay;
        private System.Windows.Forms.Button btTvSub;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.WebBrowser webBrowser3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtEmail;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle buttonWithStyle1;
        private System.Windows.Forms.CheckBox cbReverseSelect;
        private System.Windows.Forms.CheckBox cbCancelAll;
        private System.Windows.Forms.CheckBox cbSelectAll;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btSendMail;
        private System.Windows.Forms.WebBrowser wbRight;
        private System.Windows.Forms.Label lbHello;
        private System.Windows.Forms.TreeView tvPrintMedia;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// timer1 to timer4 are WinForms timers, so their Tick handlers run on the UI thread and
        /// can update controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip cmsCollect;
        private System.Windows.Forms.ToolStripMenuItem 添加到收藏夹ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 整理收藏夹ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip cmsOperate;
        private System.Windows.Forms.ToolStripMenuItem 打开OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除DToolStripMenuItem;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label labTestThread;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Label labNetMedia;
        private System.Windows.Forms.Label labRadio;
        private System.Windows.Forms.Label labBbs;
        private System.Windows.Forms.Label labBlog;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtKeyWord;
        private System.Windows.Forms.Panel panel6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSearch;
        private System.Windows.Forms.Label labAdvance;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStock;
        private System.Windows.Forms.WebBrowser wbStock;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox pbRed;
        private System.Windows.Forms.PictureBox pbMls;
        private System.Windows.Forms.PictureBox pbBlue;
        private System.Windows.Forms.PictureBox pbOrange;
        private System.Windows.Forms.PictureBox pbGreen;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labCount;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.Label labShowMessage;
        /// <summary>
        /// chart1 to chart4 come from System.Windows.Forms.DataVisualization.Charting, the charting
        /// library this file imports.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart4;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Panel pAdvanced;
        private System.Windows.Forms.RadioButton radNetContents;
        private System.Windows.Forms.RadioButton radNetTitles;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label labWeibo;
        private CSharpWin.ListViewEx lvWeibo;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage13;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.ContextMenuStrip cmsUser;
        private System.Windows.Forms.ToolStripMenuItem 账户换卡toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 账户续卡toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 密码修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 账户充值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会员管理ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsHelp;
        private System.Windows.Forms.ToolStripMenuItem 联机帮助toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 在线升级ToolStripMenuItem;
        private System.Windows.Forms.WebBrowser webBrowser4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ToolStripMenuItem 账号修改ToolStripMenuItem;
        /// <summary>
        /// A second tab control, with its own web browser pages.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.TabControl tbcDis;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage8;
        private System.Windows.Forms.WebBrowser wbNews;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage9;
        private System.Windows.Forms.WebBrowser wbRadioDis;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage11;
        private System.Windows.Forms.Panel pNetMedia;
        private System.Windows.Forms.TreeView tvNetMedia;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btNetSearch;
        private System.Windows.Forms.TextBox txtNetAllKeys;
        public ComponentFactory.Krypton.Toolkit.KryptonTextBox txtNetSite;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.RadioButton radNetContent;
        public System.Windows.Forms.RadioButton radNetTitle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.DateTimePicker dtpNetStartTime;
        public System.Windows.Forms.DateTimePicker dtpNetEndTime;
        public System.Windows.Forms.RadioButton rbNetWeek;
        public System.Windows.Forms.TextBox txtNetOtherWords;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.RadioButton rbNetDay;
        public System.Windows.Forms.RadioButton rbNetMonth;
        private System.Windows.Forms.Panel pBlog;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button btBlogSub;
        private System.Windows.Forms.TextBox txtBlogKeyWord;
        private System.Windows.Forms.Panel panel13;
        public System.Windows.Forms.RadioButton rbBlogMonth;
        public System.Windows.Forms.RadioButton rbBlogWeek;
        public System.Windows.Forms.RadioButton rbBlogDay;
        private System.Windows.Forms.Label label34;
        public System.Windows.Forms.DateTimePicker dtpBlogStartTime;
        private System.Windows.Forms.Label label35;
        public System.Windows.Forms.DateTimePicker dtpBlogEndTime;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel pRadio;
        private System.Windows.Forms.TextBox txtRadioKeyWord;
        private System.Windows.Forms.Button btRadioSub;
        private System.Windows.Forms.RadioButton rbAllTime;
        private System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.RadioButton radAllTime;
        public System.Windows.Forms.RadioButton rbLength;
        public System.Windows.Forms.RadioButton rbMiddle;
        public System.Windows.Forms.RadioButton rbShort;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton rbRadioMonth;
        private System.Windows.Forms.RadioButton rbRadioDay;
        private System.Windows.Forms.RadioButton rbRadioWeek;
        private System.Windows.Forms.Panel pBbs;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btBbsSub;
        private System.Windows.Forms.TextBox txtBbsKeyWord;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.RadioButton rbBbsMonth;
        public System.Windows.Forms.RadioButton rbBbsWeek;
        public System.Windows.Forms.RadioButton rbBbsDay;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.DateTimePicker dtpBbsStartTime;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.DateTimePicker dtpBbsEndTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.WebBrowser wbDis;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage12;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage15;
        private System.Windows.Forms.Panel panelPic;
        private System.Windows.Forms.RadioButton rbLine;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.RadioButton rbColumn;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 微博账户ToolStripMenuItem;
        /// <summary>
        /// Grid whose Column1 is a checkbox column; Column2 to Column7 are text columns.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvNews;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnCollspan;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labPage;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        /// <summary>
        /// toolTip1 and backgroundWorker1 are designer components.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        /// <summary>
        /// When disposing is true, a call through Dispose(), the designer components are released.
        /// When it is false, managed objects are left alone and only the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check covers a form whose InitializeComponent never created the
                // container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always runs, whatever the value of disposing, so the base form frees its window
            // handle and child controls.
            base.Dispose(disposing);
        }
        #endregion


    }
}
