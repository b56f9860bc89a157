/*
 * A form holding a WebBrowser docked to fill its client area and exposed as a public field, so
 * callers set its content. Disposing also disposes the components container when it is non-null.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NortaZa
{
	public class ShowMessage : Form
	{
		public WebBrowser webBrowser1;

		private Container components = null;

		public ShowMessage()
		{
			this.InitializeComponent();
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.webBrowser1 = new WebBrowser();
			base.SuspendLayout();
			this.webBrowser1.Dock = DockStyle.Fill;
			this.webBrowser1.Location = new Point(0, 0);
			this.webBrowser1.MinimumSize = new Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new Size(521, 277);
			this.webBrowser1.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.BackColor = SystemColors.ActiveCaptionText;
			base.ClientSize = new Size(521, 277);
			base.Controls.Add(this.webBrowser1);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "ShowMessage";
			base.StartPosition = FormStartPosition.CenterParent;
			base.ResumeLayout(false);
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
