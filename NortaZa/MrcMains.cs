/*
 * Holds the main search window's control references, the search state shared by its other members,
 * and the Win32 imports it uses to change window behaviour. Fields are public, so code outside the
 * form can also read and change search settings, page positions, result lists and worker
 * references. Worker threads, a background worker, two UI timers and a mutex sit side by side
 * here, so the WinForms threading rules apply to every piece of code that reaches the controls.
 * The constructor must finish before any control field is used, and DisposeComponents releases
 * only the objects held by the components container.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using System.Collections;
using CSharpWin;
using System.Collections.Generic;

using System.Data.OleDb;
using System.Data.OracleClient;
using ControlLib;
namespace NortaZa
{
    public partial class MrcMains : Form
    {
        #region 控件

        /// <summary>
        /// Every control reference below holds its default null until something assigns it, so
        /// nothing may touch a control before the constructor has returned.
        /// </summary>
        private System.Windows.Forms.Panel panelOption;
        private System.Windows.Forms.Label labStock;
        private System.Windows.Forms.Label labRadio;
        private System.Windows.Forms.Label labBBS;
        private System.Windows.Forms.Label labBlog;
        private System.Windows.Forms.Label labMedia;
        private System.Windows.Forms.PictureBox pbUser;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pbMin;
        private System.Windows.Forms.PictureBox pbClose;
        private ControlLib.cTextbox txtKeyWord;
        private ControlLib.cTextbox txtNetSite;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel llabHelp;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableTongji;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup3;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panelListTitle;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panelTitleContent;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbTitle;
        /// <summary>
        /// Container for non-visual components such as timers, tooltips and context menus; it stays
        /// null if nothing ever assigns it, which is why DisposeComponents checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbContent;
        private System.Windows.Forms.PictureBox pbFavorite;
        private System.Windows.Forms.PictureBox pbEmail;
        private System.Windows.Forms.PictureBox pbExcel;
        private System.Windows.Forms.PictureBox pbWord;
        private System.Windows.Forms.Panel panelTongji;
        private System.Windows.Forms.PictureBox pbTonji;
        private System.Windows.Forms.Label labTongji;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.Label labList;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.PictureBox pbList;
        /// <summary>
        /// DotNetMagic tab control, distinct from the Windows Forms TabControl, so its pages are
        /// the Crownwood TabPage fields that follow, not System.Windows.Forms pages.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.TabControl tbcTongji;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage1;
        private Crownwood.DotNetMagic.Controls.TabPage tabPage2;
        /// <summary>
        /// Two result grids; cell values come back as object and need casts, and row indexes shift
        /// whenever rows are added or removed, so stored indexes go stale after a reload.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvNews;
        private System.Windows.Forms.DataGridView dgvOther;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labDisplay;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup2;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labColumn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelAd;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pNetMedia;
        private System.Windows.Forms.TreeView tvNetMedia;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radNetContent;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radNetTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup groupMedia1;
        private ControlLib.cTextbox txtNetOtherWords;
        private ControlLib.cTextbox txtNetAllKeys;
        private System.Windows.Forms.Panel panel24;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup groupMedia3;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup groupMedia2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbNetMonth;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup groupBBSblog;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbNetWeek;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbNetDay;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpNetStartTime;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePicker1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup5;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btNetSearch;
        private System.Windows.Forms.Panel panelBlogBBS;
        private System.Windows.Forms.Panel panelRadio;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAdSearch;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpBBSorBLOGendTime;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup groupRadio;
        private System.Windows.Forms.Label label16;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpBBSorBLOGfirstTime;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbBBSday;
        private System.Windows.Forms.Label label17;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePicker4;
        private System.Windows.Forms.Label label18;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePicker5;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpNetEndTime;
        private System.Windows.Forms.Panel panel23;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRadioSearch;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbLength;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbMiddle;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbShort;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radAllTime;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbRadioMonth;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbRadioWeek;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbRadioDay;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbAllTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.Label labdgvNew;
        private System.Windows.Forms.Panel panelTongjiColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbLine;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbColumn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Label labCountTime;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox cbClear;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox cbUnAll;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox cbAll;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbBBSmonth;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbBBSweek;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton8;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton7;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton6;
        private System.Windows.Forms.ContextMenuStrip cmsCollect;
        private System.Windows.Forms.ToolStripMenuItem 添加到收藏夹ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 整理收藏夹ToolStripMenuItem;
        /// <summary>
        /// BackgroundWorker DoWork runs on a thread-pool thread and must not touch controls;
        /// ProgressChanged and RunWorkerCompleted are raised on the UI thread when the worker was
        /// started from it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCanel;
        private System.Windows.Forms.Label label23;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSendMail;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private System.Windows.Forms.Panel panelMail;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler may update
        /// controls directly, but a long handler freezes the window for as long as it runs.
        /// </summary>
        private System.Windows.Forms.Timer timerSearch;
        private System.Windows.Forms.ProgressBar pBarSearch;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnExit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPause;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnExportCanel;
        private System.Windows.Forms.Panel panelPause;
        /// <summary>
        /// A Krypton check-box column; its cell value is object and may be null for a new row, so a
        /// bool cast needs a null check.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        /// <summary>
        /// An image column; a cell with no image assigned shows the column's default image rather
        /// than an empty cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Column7;
        private System.Windows.Forms.Panel panelPage;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lklbEndPage;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lklbFirstPage;
        private System.Windows.Forms.PictureBox pbNext;
        private System.Windows.Forms.PictureBox pbPrev;
        private System.Windows.Forms.Panel panelPages;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.Button btnExportFinish;
        private System.Windows.Forms.Label label4;
        private ControlLib.cTextbox txtNumPage;
        private System.Windows.Forms.PictureBox pbGo;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelCountPage;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.ContextMenuStrip cmsUserManage;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangePwd;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeUser;
        private System.Windows.Forms.ToolTip ttMessage;
        private System.Windows.Forms.ContextMenuStrip cmsOperate;
        private System.Windows.Forms.ToolStripMenuItem 打开OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除DToolStripMenuItem;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.ToolStripMenuItem 更改用户ToolStripMenuItem;
        private System.Windows.Forms.MenuStrip msFavorite;
        private System.Windows.Forms.ToolStripMenuItem 收藏夹ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        /// <summary>
        /// Also a UI-thread timer, with the same rule as timerSearch: Tick handlers run between
        /// window messages and block input while they run.
        /// </summary>
        private System.Windows.Forms.Timer timerOut;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Panel panel30;

        #endregion

        #region 赋值变量

        /// <summary>
        /// Win32 system-command value for moving a window. Sending WM_SYSCOMMAND with SC_MOVE +
        /// HTCAPTION gives 0xF010 + 0x0002 = 0xF012, which starts a move loop as if the user had
        /// dragged the title bar.
        /// </summary>
        public static int SC_MOVE = 0xF010;
        public static int WM_SYSCOMMAND = 0x0112;
        public static int HTCAPTION = 0x0002;
        /// <summary>
        /// Index passed to GetWindowLong or SetWindowLong to read or write the window style bits
        /// rather than another slot of window data.
        /// </summary>
        public static int GWL_STYLE = (-16);
        public static int WS_MAXIMIZEBOX = 0x0001;
        /// <summary>
        /// Style bits tested and cleared by mask. Example: a style of 0x000A0000 (system menu plus
        /// minimize box) &amp; ~WS_MINIMIZEBOX gives 0x00080000, which keeps the system menu and
        /// drops the minimize box.
        /// </summary>
        public static int WS_SYSMENU = 0x00080000;
        public static int WS_MINIMIZEBOX = 0x00020000;

        /// <summary>
        /// Storing any struct here boxes a copy; reading it back needs a cast to the exact struct
        /// type, and a wrong type throws InvalidCastException, as does a cast from null.
        /// </summary>
        public ValueType user;
        public string keyWord, tempKeyWord;
        public string begin_date;
        public string end_date;
        public string timeOut;
        public string playSize;
        public string filePath;
        public string sClickItem;
        /// <summary>
        /// Raw threads, unlike the timers, run outside the UI thread, so code running on them must
        /// go through Invoke or BeginInvoke to change any control.
        /// </summary>
        public Thread threadMain; //模拟登陆线程
        public Thread threadExecute; //执行线程
        public WebDownLoad webDownload = new WebDownLoad();
        public RadioWebDownLoad radioWebDownLoad = new RadioWebDownLoad();
        public BbsWebDownLoad bbsWebDownLoad = new BbsWebDownLoad();
        public BlogWebDownLoad blogWebDownload = new BlogWebDownLoad();
        /// <summary>
        /// An unnamed mutex, local to this process and created unowned. It is thread-affine: only
        /// the thread that acquired it may call ReleaseMutex, and a thread that ends while holding
        /// it leaves it abandoned, so the next wait throws AbandonedMutexException.
        /// </summary>
        public Mutex mtx = new Mutex();//互斥

        /// <summary>
        /// Hashtable keys and values are typed object, so every read needs a cast; the indexer
        /// returns null for a missing key instead of throwing, while Add throws on a duplicate key.
        /// </summary>
        public Hashtable htPageIndex = new Hashtable(); //页面位置
        public Hashtable htPage = new Hashtable(); //新闻总列表

        public bool wordOrExcel; //word or excel
        public bool isDisRadio; //是否展示全部内容
        public bool stopFlag;
        public bool bUpLeft = false; //若为true表示导出 否则导入

        /// <summary>
        /// All int fields start at 0, and every reader sees 0 as a real value, not as unset, so
        /// page positions, counts and sort types must be assigned before they are relied on.
        /// </summary>
        public int userID;
        public int iSameCountBak; //记录没有剔除相似的数量
        public int intCount; //网络媒体的排序类型
        public int dateCount; //平面媒体的排序类型
        public int pageCount; //分页类型
        public int pageIndex; //分页当前位置
        public int num;
        public int listViewCount;
        public int tabSelectIndex;
        public int intLimit; //网络媒体的限制条数
        public int iRadioLen; //广播电视类型
        public int intWell, intBad; //倾向判断
        public int intExport; //excel导出的记录数
        public int intMouseX, intMouseY;
        public int intColumnIndex;//dgvNew列索引

        /// <summary>
        /// Same boxing rule as user: a cast back to the wrong type, or from null, throws.
        /// </summary>
        public ValueType sObjClickItem;
        /// <summary>
        /// Untyped lists; items come back as object and need casts, and an item of an unexpected
        /// type fails only at the cast, not when it is added.
        /// </summary>
        public ArrayList aryWebPage = new ArrayList(); //新闻列表
        public ArrayList aryDomain = new ArrayList(); //网站信息
        public ArrayList arySameIndex = new ArrayList(); //相似数据选中index
        public ArrayList aryCheckIndex = new ArrayList();
        public ArrayList arySelect = new ArrayList(); //选中记录
        /// <summary>
        /// Null until assigned, so reading its Length before the keywords are split throws
        /// NullReferenceException.
        /// </summary>
        public string[] aryKeyWords; //关键词
        /// <summary>
        /// Both sorted lists start as null. Once created, keys stay ordered by their comparer: a
        /// null key throws, Add with an existing key throws, and keys of types that cannot be
        /// compared with one another throw on insertion.
        /// </summary>
        public SortedList sl;
        public SortedList lWellOrBad;
        /// <summary>
        /// DateTime fields start as DateTime.MinValue, so a span computed against an unassigned one
        /// is several hundred thousand days long instead of an error.
        /// </summary>
        public DateTime beginDt, endDt, tempBeginDt;
        public double doubleOut; //计算统计条数显示的速度
        /// <summary>
        /// Defaults to DateTime.MinValue like the fields above, so subtracting it before it is set
        /// yields a huge elapsed time.
        /// </summary>
        public DateTime dateTimeOut; //计算时间显示顺序
        /// <summary>
        /// Null until assigned; any use before then throws NullReferenceException.
        /// </summary>
        public ToolStripMenuItem tsmi; //交换符号用

        #endregion

        #region DLL函数
        /// <summary>
        /// Reading the style uses the window handle, and asking a Form for Handle creates the
        /// native window if it does not exist yet. The 32-bit entry point returns the current style
        /// bits for GWL_STYLE.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        /// <summary>
        /// SetWindowLong returns the previous value, and 0 may mean failure. Frame-related style
        /// changes may not redraw until the frame is refreshed.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        //声明一个DLL函数，取得指定窗口系统菜单的句柄
        [DllImport("user32.dll")]
        public static extern IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);


        //声明一个DLL函数，从指定窗口的系统菜单中删除菜单项，and/or修改其属性
        [DllImport("user32.dll")]
        public static extern bool DeleteMenu(IntPtr hMenu, int uPosition, int uFlags);


        //声明一个DLL函数，启用、禁止或变灰指定的菜单项
        [DllImport("user32.dll")]
        public static extern bool EnableMenuItem(IntPtr hMenu, int uIDEnableItem, int uEnable);

        /// <summary>
        /// Releases the mouse capture held by a window of this thread. A control keeps capture
        /// after a mouse-down, so capture must be released before a move loop is started by
        /// message.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// SendMessage is synchronous: for WM_SYSCOMMAND with SC_MOVE it returns only after the
        /// move loop ends, when the user lets go of the mouse.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        public MrcMains()
        {
            // Set only after InitializeComponent returns without throwing, so the finally block
            // can tell a failed build from a finished one.
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    // Runs only when InitializeComponent threw: it releases the handles and
                    // controls already created, and the exception still propagates, so the caller
                    // never receives a half-built form. The call goes through this class's
                    // Dispose(bool) override, so the components container is released too.
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Releases everything held by the components container. The field is not reset to null
        /// afterwards, so a later call disposes the same container again.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
    }
}
