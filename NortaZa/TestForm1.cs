/*
 * Lays out a borderless, screen-centered search-options form. InitializeComponent builds
 * panelRadio, which holds a 开始 button and a white group with publish-time choices (day, week,
 * month) and duration choices (all, short, medium, long). The panel is created hidden, so the form
 * opens empty until it is made visible. On Load the form caps its size at the primary screen's
 * working area and maximizes itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ControlLib;
namespace NortaZa
{
	/// <summary>
	/// The form adds just one child, panelRadio, to its own Controls, so everything it displays
	/// sits inside that panel.
	/// </summary>
	public class TestForm1: Form
	{
		/// <summary>
		/// Created with Visible = false; its background image is loaded from the form's resource
		/// file under the key panelRadio.BackgroundImage.
		/// </summary>
		private System.Windows.Forms.Panel panelRadio;
		/// <summary>
		/// The 开始 button drawn blue with white 11-point text; its left edge of 445 plus half its
		/// 111 width gives 500.5, close to the panel's center of 502.5.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
		/// <summary>
		/// White group inside panelRadio that parents all seven radio buttons and label13; its left
		/// edge of 269 plus half its 467 width is 502.5, exactly half of the 1005-wide panel, so
		/// the group sits centered.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup7;
		/// <summary>
		/// Duration buttons, split by their captions: short is under 5 minutes, medium is 5 to 20,
		/// and long is over 20, with radAllTime for no limit.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbLength;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbMiddle;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbShort;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radAllTime;
		/// <summary>
		/// With rbRadioWeek and rbRadioDay, these are the publish-time range options that label13
		/// captions.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbRadioMonth;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbRadioWeek;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbRadioDay;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel panelBlogBBS;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup9;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePicker2;
		private System.Windows.Forms.Label label16;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePicker3;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton3;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton4;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton5;
		private System.Windows.Forms.Panel pNetMedia;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btNetSearch;
		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup4;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label20;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpNetEndTime;
		private System.Windows.Forms.Label label7;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpNetStartTime;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbNetMonth;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbNetWeek;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbNetDay;
		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup5;
		private ControlLib.cTextbox txtNetSite;
		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup6;
		private System.Windows.Forms.TreeView tvNetMedia;
		private System.Windows.Forms.Label label12;
		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup3;
		private ControlLib.cTextbox txtNetOtherWords;
		private ControlLib.cTextbox txtNetAllKeys;
		private System.Windows.Forms.Panel panel24;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radNetContent;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radNetTitle;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TestForm1()
		{
			// Builds every control and wires the Load handler, so the sizing in TestForm1_Load
			// runs when the form is first shown.
			InitializeComponent();
		}

		/// <summary>
		/// When called through Dispose(), this releases the components container and then lets the
		/// base Form dispose its child controls; with a false flag only the base call runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended and the Krypton group put into BeginInit before any property is set,
		/// then resumed innermost first (group panel, group, form), so each layout pass sees final
		/// sizes; a missing Resume call would leave that container's layout suspended.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestForm1));
			this.panelRadio = new System.Windows.Forms.Panel();
			this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonGroup7 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
			this.rbLength = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.rbMiddle = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.rbShort = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.radAllTime = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.rbRadioMonth = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.rbRadioWeek = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.rbRadioDay = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.label13 = new System.Windows.Forms.Label();
			this.panelRadio.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup7.Panel)).BeginInit();
			this.kryptonGroup7.Panel.SuspendLayout();
			this.kryptonGroup7.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelRadio
			// 
			this.panelRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelRadio.BackColor = System.Drawing.Color.Gainsboro;
			this.panelRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelRadio.BackgroundImage")));
			this.panelRadio.Controls.Add(this.kryptonButton2);
			this.panelRadio.Controls.Add(this.kryptonGroup7);
			this.panelRadio.Location = new System.Drawing.Point(12, 12);
			this.panelRadio.Name = "panelRadio";
			this.panelRadio.Size = new System.Drawing.Size(1005, 360);
			this.panelRadio.TabIndex = 56;
			this.panelRadio.Visible = false;
			// 
			// kryptonButton2
			// 
			this.kryptonButton2.Location = new System.Drawing.Point(445, 218);
			this.kryptonButton2.Name = "kryptonButton2";
			this.kryptonButton2.Size = new System.Drawing.Size(111, 34);
			this.kryptonButton2.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(66, 113, 217);
			this.kryptonButton2.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonButton2.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.White;
			this.kryptonButton2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 11F);
			this.kryptonButton2.TabIndex = 53;
			this.kryptonButton2.Values.Text = "开始";
			// 
			// kryptonGroup7
			// 
			this.kryptonGroup7.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
			this.kryptonGroup7.Location = new System.Drawing.Point(269, 61);
			this.kryptonGroup7.Name = "kryptonGroup7";
			// 
			// kryptonGroup7.Panel
			// 
			this.kryptonGroup7.Panel.Controls.Add(this.rbLength);
			this.kryptonGroup7.Panel.Controls.Add(this.rbMiddle);
			this.kryptonGroup7.Panel.Controls.Add(this.rbShort);
			this.kryptonGroup7.Panel.Controls.Add(this.radAllTime);
			this.kryptonGroup7.Panel.Controls.Add(this.rbRadioMonth);
			this.kryptonGroup7.Panel.Controls.Add(this.rbRadioWeek);
			this.kryptonGroup7.Panel.Controls.Add(this.rbRadioDay);
			this.kryptonGroup7.Panel.Controls.Add(this.label13);
			this.kryptonGroup7.Size = new System.Drawing.Size(467, 121);
			this.kryptonGroup7.StateCommon.Back.Color1 = System.Drawing.Color.White;
			this.kryptonGroup7.StateCommon.Back.Color2 = System.Drawing.Color.White;
			this.kryptonGroup7.TabIndex = 51;
			// 
			// rbLength
			// 
			this.rbLength.Location = new System.Drawing.Point(323, 88);
			this.rbLength.Name = "rbLength";
			this.rbLength.Size = new System.Drawing.Size(112, 20);
			this.rbLength.TabIndex = 56;
			this.rbLength.Values.Text = "长（>20分钟）";
			// 
			// rbMiddle
			// 
			this.rbMiddle.Location = new System.Drawing.Point(173, 88);
			this.rbMiddle.Name = "rbMiddle";
			this.rbMiddle.Size = new System.Drawing.Size(115, 20);
			this.rbMiddle.TabIndex = 55;
			this.rbMiddle.Values.Text = "中（5-20分钟）";
			// 
			// rbShort
			// 
			this.rbShort.Location = new System.Drawing.Point(15, 88);
			this.rbShort.Name = "rbShort";
			this.rbShort.Size = new System.Drawing.Size(106, 20);
			this.rbShort.TabIndex = 54;
			this.rbShort.Values.Text = "短（<5分钟）";
			// 
			// radAllTime
			// 
			this.radAllTime.Location = new System.Drawing.Point(16, 52);
			this.radAllTime.Name = "radAllTime";
			this.radAllTime.Size = new System.Drawing.Size(77, 20);
			this.radAllTime.TabIndex = 53;
			this.radAllTime.Values.Text = "全部时长";
			// 
			// rbRadioMonth
			// 
			this.rbRadioMonth.Location = new System.Drawing.Point(323, 15);
			this.rbRadioMonth.Name = "rbRadioMonth";
			this.rbRadioMonth.Size = new System.Drawing.Size(50, 20);
			this.rbRadioMonth.TabIndex = 52;
			this.rbRadioMonth.Values.Text = "一月";
			// 
			// rbRadioWeek
			// 
			this.rbRadioWeek.Location = new System.Drawing.Point(251, 16);
			this.rbRadioWeek.Name = "rbRadioWeek";
			this.rbRadioWeek.Size = new System.Drawing.Size(50, 20);
			this.rbRadioWeek.TabIndex = 51;
			this.rbRadioWeek.Values.Text = "一周";
			// 
			// rbRadioDay
			// 
			this.rbRadioDay.Location = new System.Drawing.Point(173, 13);
			this.rbRadioDay.Name = "rbRadioDay";
			this.rbRadioDay.Size = new System.Drawing.Size(50, 20);
			this.rbRadioDay.TabIndex = 50;
			this.rbRadioDay.Values.Text = "一天";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(16, 14);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(59, 12);
			this.label13.TabIndex = 48;
			this.label13.Text = "发布时间:";
			// 
			// TestForm1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1161, 776);
			this.Controls.Add(this.panelRadio);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TestForm1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TestForm1";
			this.Load += new System.EventHandler(this.TestForm1_Load);
			this.panelRadio.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup7.Panel)).EndInit();
			this.kryptonGroup7.Panel.ResumeLayout(false);
			this.kryptonGroup7.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup7)).EndInit();
			this.kryptonGroup7.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Hooked in InitializeComponent, this runs once, before the form first appears.
		/// </summary>
		private void TestForm1_Load(object sender, EventArgs e)
		{
			// The working area excludes the taskbar, so capping MaximumSize before maximizing
			// keeps the borderless window from covering it. For example, a 1920×1080 screen with a
			// 40-pixel bottom taskbar caps the form at 1920×1040.
			MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
			// Setting the state after MaximumSize means the cap is already in place when the
			// window maximizes; a restored window goes back to the 1161×776 client size set in
			// InitializeComponent.
			this.WindowState = FormWindowState.Maximized;
		}
	}
}
