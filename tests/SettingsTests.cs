/*
 * Exercises the settings and location windows and the settings file. Values go straight into the
 * pickers, combo boxes and up-down controls on the UI thread, and closing the window through
 * Program.Close applies them, so the tests wait for the window to hide before reading results. The
 * increment and interval indexes land in loc[10] and loc[11]; the exit test checks that these and
 * the location are written to the ini file and read back on the next start.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Mokusei.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// The settings window must hold exactly one DateTimePicker.
		/// </summary>
		internal static DateTimePicker Picker(Program p) { return p.Ui(() => p.Get<Form>("__main_frmgmset").Controls.OfType<DateTimePicker>().Single()); }

		[Fact]
		public void TimeSettingReplotsForThePickedMoment()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmset");
				Form set = p.Get<Form>("__main_frmgmset");
				Assert.True(p.Ui(() => set.Visible));
				DateTimePicker picker = Picker(p);
				Assert.Equal("MMM dd, yyyy HH:mm:ss (tt)", p.Ui(() => picker.CustomFormat));
				DateTime picked = new DateTime(2031, 3, 4, 22, 15, 0);
				p.Ui(() => picker.Value = picked);
				// Increment index 3 sets the step to 7.2e10 ticks (2 hours). Interval index n sets
				// the timer to 500·(n+1) ms: index 0 gives 500, index 1 gives 1000 and index 2
				// gives 1500.
				p.Ui(() => p.Get<ComboBox>("__main_cmbgmincrement").SelectedIndex = 3);
				p.Ui(() => p.Get<ComboBox>("__main_cmbgminterval").SelectedIndex = 1);
				Assert.Equal(7.2e10, Program.N(p.Var("interval")));
				Assert.Equal(1000, p.Ui(() => p.Get<Timer>("__main_timer1").Interval));
				p.Close("frmgmset");
				Program.Wait(() => !p.Ui(() => set.Visible));
				// The closed window sets lnow to the picked moment's ticks exactly.
				Assert.Equal(picked.Ticks, Program.N(p.Var("lnow")));
				string[] loc = p.Ui(() => p.Get<string[]>("var__main_loc"));
				Assert.Equal("3", loc[10]);
				Assert.Equal("1", loc[11]);
				p.Click("mnugmset");
				p.Click("buttgmreset");
				// Reset puts the picker back at the present, within 2 s.
				Assert.Equal(DateTime.Now.Ticks, p.Ui(() => picker.Value.Ticks), 2e7);
			}
		}

		[Fact]
		public void ConfirmedTimeSettingAsksAndCancelKeepsTheWindow()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmset");
				p.Ui(() => p.Get<CheckBox>("__main_chkgmconfirm").Checked = true);
				p.Close("frmgmset");
				// The question lists the current choices; Cancel keeps the window open, and only a
				// later OK applies the new values and replots the moons.
				string text = p.Answer(" Selection", "Cancel");
				Assert.Contains("Increment: 0.5 hours\r\nInterval: 0.5 sec", text);
				Assert.True(p.Ui(() => p.Get<Form>("__main_frmgmset").Visible));
				string[,] before = p.Ui(() => (string[,])p.Get<string[,]>("var__main_xy").Clone());
				p.Ui(() => {
					Picker(p).Value = new DateTime(2031, 3, 4, 22, 15, 0);
					p.Get<ComboBox>("__main_cmbgmincrement").SelectedIndex = 3;
					p.Get<ComboBox>("__main_cmbgminterval").SelectedIndex = 1;
				});
				p.Close("frmgmset");
				p.Answer(" Selection", "OK");
				Program.Wait(() => !p.Ui(() => p.Get<Form>("__main_frmgmset").Visible));
				string[] loc = p.Ui(() => p.Get<string[]>("var__main_loc"));
				Assert.Equal(new[] { "3", "1" }, new[] { loc[10], loc[11] });
				Assert.NotEqual(before, p.Ui(() => p.Get<string[,]>("var__main_xy")));
			}
		}

		[Fact]
		public void LocationIsStoredAndUsed()
		{
			using (Program p = Program.Start()) {
				p.Click("mnulocation");
				Assert.True(p.Ui(() => p.Get<Form>("__main_frmgmlocation").Visible));
				p.Ui(() => {
					p.Get<ComboBox>("__main_cmbgmew").SelectedIndex = 1;
					p.Get<NumericUpDown>("__main_numlondeg").Value = 5;
					p.Get<NumericUpDown>("__main_numlonmin").Value = 30;
					p.Get<ComboBox>("__main_cmbgmns").SelectedIndex = 1;
					p.Get<NumericUpDown>("__main_numlatdeg").Value = 33;
					p.Get<TextBox>("__main_txtzt").Text = "-3";
					p.Get<NumericUpDown>("__main_numsv").Value = 1;
					p.Get<NumericUpDown>("__main_numgmgrs").Value = 120;
				});
				p.Close("frmgmlocation");
				// The location is applied after the close, so the test waits for grs to change.
				Program.Wait(() => p.Var("grs") == "120");
				Assert.Equal(new[] { "1", "5", "30", "0", "1", "33", "0", "0", "-3", "1", "0", "0", "120" }, p.Ui(() => p.Get<string[]>("var__main_loc")).Take(13));
				// The second east/west choice with 5°30' gives gl = -5.5° in radians, and the
				// second north/south choice gives gb = -33°. A zone of -3 with sv 1 gives -2
				// hours, stored in deltat as -2/24 of a day.
				Assert.Equal(-5.5, Program.N(p.Var("gl")) * 180 / Math.PI, 6);
				Assert.Equal(-33, Program.N(p.Var("gb")) * 180 / Math.PI, 6);
				Assert.Equal(-2.0 / 24, Program.N(p.Var("deltat")), 9);
			}
		}

		[Fact]
		public void ExitAsksThenSavesTheSettingsForTheNextStart()
		{
			// Passing null deletes the ini, so the location window opens first, and the zone box
			// shows the UTC offset with its colon turned into a dot, e.g. +09.00.
			using (Program p = Program.Start(null)) {
				Assert.True(p.Ui(() => p.Get<Form>("__main_frmgmlocation").Visible));
				Assert.Equal(DateTime.Now.ToString("zzz", Program.Inv).Replace(":", "."), p.Ui(() => p.Get<TextBox>("__main_txtzt").Text));
				p.Ui(() => {
					p.Get<NumericUpDown>("__main_numlondeg").Value = 139;
					p.Get<NumericUpDown>("__main_numlatdeg").Value = 35;
					p.Get<NumericUpDown>("__main_numlatmin").Value = 41;
					p.Get<TextBox>("__main_txtzt").Text = "9";
					p.Get<ComboBox>("__main_cmbgminterval").SelectedIndex = 2;
				});
				p.Close("frmgmlocation");
				p.ClickLater("mnuexit");
				Assert.Equal("Sure to close Mokusei?", p.Answer(" Confirmation", "No"));
				// Answering No keeps the program running for at least another second.
				Assert.False(p.Ended(1));
				p.ClickLater("mnuexit");
				p.Answer(" Confirmation", "Yes");
				Assert.True(p.Ended());
			}
			string[] lines = File.ReadAllLines(Program.Ini);
			Assert.Equal(34, lines.Length);
			Assert.Equal(new[] { "0,", "139,", "0,", "0,", "0,", "35,", "41,", "0,", "9,", "0,", "0,", "2,", "0,", ",", "0," }, lines.Take(15));
			using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\ZalroVia\Mokusei"))
				Assert.Equal(Program.Folder + "\\mokusei.exe", key.GetValue("Path"));
			// Keep reuses the saved file, so the location window stays closed, the values come
			// back, the timer runs at 1500 ms and gb equals 35°41'.
			using (Program p = Program.Start(Program.Keep)) {
				Assert.False(p.Ui(() => p.Get<Form>("__main_frmgmlocation").Visible));
				Assert.Equal(139m, p.Ui(() => p.Get<NumericUpDown>("__main_numlondeg").Value));
				Assert.Equal(41m, p.Ui(() => p.Get<NumericUpDown>("__main_numlatmin").Value));
				Assert.Equal("9", p.Ui(() => p.Get<TextBox>("__main_txtzt").Text));
				Assert.Equal(2, p.Ui(() => p.Get<ComboBox>("__main_cmbgminterval").SelectedIndex));
				Assert.Equal(1500, p.Ui(() => p.Get<Timer>("__main_timer1").Interval));
				Assert.Equal(35 + 41 / 60.0, Program.N(p.Var("gb")) * 180 / Math.PI, 6);
			}
		}
	}
}
