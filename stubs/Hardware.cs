// Stand-in for the Basic4ppc Hardware library (System.Hardware, not available here).
// ShowTodayScreen and the backlight are the Pocket PC's: a plain stand-in of the device.
using System.Windows.Forms;

namespace System
{
	public class Hardware
	{
		bool backLight;

		public void GCCollect() { GC.Collect(); }

		/// <summary>The version of the running runtime</summary>
		public string NetVersion { get { return Environment.Version.ToString(); } }

		/// <summary>The device's Today screen: the program's windows are minimized</summary>
		public void ShowTodayScreen()
		{
			foreach (Form form in Application.OpenForms)
				form.WindowState = FormWindowState.Minimized;
		}

		public void BackLightOn() { backLight = true; }

		public void BackLightNormal() { backLight = false; }
	}
}
