/*
 * Covers the registration reminder, the key entry box and the menu handlers that run on the
 * device. Modal boxes are opened with ClickLater and answered with Answer or Input, so the UI
 * thread stays free while they are open. Handlers whose menus the test finds disabled are called
 * straight from the app's htSubs table by key.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Mokusei.Tests
{
	public class RegistrationTests
	{
		/// <summary>
		/// Timer here is the Windows Forms timer that fires the reminder.
		/// </summary>
		static Timer Nag(Program p) { return p.Get<Timer>("__main_timerreg"); }

		/// <summary>Waits for the input box, types answer and presses button</summary>
		static void Input(Program p, string answer, string button)
		{
			Form box = null;
			Program.Wait(() => (box = p.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Registration"))) != null);
			p.Ui(() => {
				box.Controls.OfType<TextBox>().Single().Text = answer;
				box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
			});
		}

		[Fact]
		public void UnregisteredTheReminderComes()
		{
			// Precondition: no Owner value is stored for the current user, so the program starts
			// unregistered.
			using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\ZalroVia\Mokusei"))
				Assert.Null(key == null ? null : key.GetValue("Owner"));
			using (Program p = Program.Start()) {
				Assert.True(p.Ui(() => Nag(p).Enabled && Nag(p).Interval == 60000));
				Assert.True(p.Ui(() => p.Get<MenuItem>("__main_mnuregister").Enabled));
				// Cutting the interval from 60000 to 100 ms makes the reminder appear at once;
				// after OK the timer must be running again.
				p.Ui(() => Nag(p).Interval = 100);
				Assert.StartsWith("Please register Mokusei.", p.Answer(" Unregistered Software", "OK"));
				Program.Wait(() => p.Ui(() => Nag(p).Enabled));
			}
		}

		[Fact]
		public void WrongOrEmptyKeysLeaveItUnregistered()
		{
			using (Program p = Program.Start()) {
				p.ClickLater("mnuregister");
				// A wrong key gets a message. An empty key and Cancel get none, yet each of the
				// three cases re-enables the reminder and leaves the menu enabled.
				Input(p, "12345678", "OK");
				Assert.Equal("Wrong registration key!", p.Answer(" Shareware Info", "OK"));
				Program.Wait(() => p.Ui(() => Nag(p).Enabled));
				p.ClickLater("mnuregister");
				Input(p, "", "OK");
				Program.Wait(() => p.Ui(() => Nag(p).Enabled));
				p.ClickLater("mnuregister");
				Input(p, "12345678", "Cancel");
				Program.Wait(() => p.Ui(() => Nag(p).Enabled));
				Assert.Null(p.Box(" Shareware Info"));
				Assert.True(p.Ui(() => p.Get<MenuItem>("__main_mnuregister").Enabled));
			}
		}

		[Fact]
		public void DeviceMenusMinimizeAndToggleTheBacklight()
		{
			using (Program p = Program.Start()) {
				MenuItem backlight = p.Get<MenuItem>("__main_mnubacklight");
				Assert.False(p.Ui(() => backlight.Enabled || p.Get<MenuItem>("__main_mnuminimize").Enabled));
				// Each call flips the backlight variable and the menu's check mark together.
				p.Ui(() => ((Delegate)p.App.htSubs["__main_mnubacklight_click"]).DynamicInvoke());
				Assert.Equal("true", p.Var("backlight"));
				Assert.True(p.Ui(() => backlight.Checked));
				p.Ui(() => ((Delegate)p.App.htSubs["__main_mnubacklight_click"]).DynamicInvoke());
				Assert.Equal("false", p.Var("backlight"));
				Assert.False(p.Ui(() => backlight.Checked));
				p.Ui(() => ((Delegate)p.App.htSubs["__main_mnuminimize_click"]).DynamicInvoke());
				Assert.False(p.Ui(() => p.App.mainForm.Visible));
			}
		}

		[Fact]
		public void OnTheDeviceTheTrayIconShowsTheMainWindow()
		{
			using (Program p = Program.Start()) {
				p.Ui(() => {
					// With cPPC set to "true", start-up reruns on the device path; that sets the
					// browser path and makes the tray icon's click show the hidden window, which
					// is recorded as the sender.
					p.Set("cPPC", "true");
					((Delegate)p.App.htSubs["__main_app_start"]).DynamicInvoke();
					p.App.mainForm.Hide();
				});
				Assert.Equal("\\windows\\iexplore.exe", p.Var("browser"));
				object ni = p.Get<object>("__main_ni");
				object icon = ni.GetType().GetField("icon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ni);
				p.Ui(() => icon.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { EventArgs.Empty }));
				Assert.True(p.Ui(() => p.App.mainForm.Visible));
				Assert.Equal("__main_ni_click", p.App.sender);
			}
		}
	}
}
