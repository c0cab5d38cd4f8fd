// Stand-in for the Basic4ppc Registry library (Registry.dll, not available here):
// handing on to Microsoft.Win32.Registry (Mono keeps it in files).
using Microsoft.Win32;

namespace Registry
{
	public class Registry
	{
		RegistryKey root = Microsoft.Win32.Registry.CurrentUser;

		/// <summary>0x80000001 the current user, 0x80000002 the local machine</summary>
		public void RootKey(uint key)
		{
			root = key == 0x80000002u ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser;
		}

		/// <summary>The value name (the default value for "") under key, null when absent</summary>
		public object GetValue(string key, string name)
		{
			using (RegistryKey sub = root.OpenSubKey(key))
				return sub == null ? null : sub.GetValue(name);
		}

		public void CreateSubKey(string parent, string key)
		{
			root.CreateSubKey(parent == "" ? key : parent + "\\" + key).Close();
		}

		public void SetStringValue(string key, string name, string value)
		{
			using (RegistryKey sub = root.CreateSubKey(key))
				sub.SetValue(name, value);
		}
	}
}
