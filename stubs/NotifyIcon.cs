// Stand-in for the Basic4ppc NotifyIcon library of the Pocket PC (not available here):
// the tray icon, handing on to Windows Forms; Click is raised with the stand-in as its sender.
using System;
using System.Drawing;

namespace NotifyIconNS
{
	public class NotifyIcon
	{
		System.Windows.Forms.NotifyIcon icon = new System.Windows.Forms.NotifyIcon();

		public event EventHandler Click;

		public NotifyIcon()
		{
			icon.Click += delegate(object sender, EventArgs e) { if (Click != null) Click(this, e); };
		}

		/// <summary>Shows the icon in the tray</summary>
		public void Add()
		{
			icon.Icon = SystemIcons.Application;
			icon.Visible = true;
		}
	}
}
