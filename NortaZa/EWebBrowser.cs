/*
 * A browser control that keeps the native IWebBrowser2 when the ActiveX control attaches, and sets
 * Silent so the control shows no dialog boxes such as script error prompts.
 */
using SHDocVw;
using System;
using System.Windows.Forms;

namespace NortaZa
{
	internal class EWebBrowser : WebBrowser
	{
		public IWebBrowser2 Iwb2;

		protected override void AttachInterfaces(object nativeActiveXObject)
		{
			this.Iwb2 = (IWebBrowser2)nativeActiveXObject;
			this.Iwb2.Silent = true;
			base.AttachInterfaces(nativeActiveXObject);
		}

		protected override void DetachInterfaces()
		{
			IDisposable iwb2 = this.Iwb2 as IDisposable;
			if (iwb2 != null)
			{
				iwb2.Dispose();
			}
			base.DetachInterfaces();
		}
	}
}
