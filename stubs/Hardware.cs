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

		/// <summary>The device's Today screen comes over the program: its windows are hidden</summary>
		public void ShowTodayScreen()
		{
			foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				form.Hide();
		}

		public void BackLightOn() { backLight = true; }

		public void BackLightNormal() { backLight = false; }
	}
}
