/*
 * Drives the main window of a running instance through clicks, keys and mouse presses, then checks
 * the program's own variables and the pixels of its drawing layer. Each test starts a fresh
 * instance with the default settings file through Program.Start and disposes it at the end, so no
 * state carries from one test to the next. Moon positions come from the xy array, rows 1 to 4, as
 * screen points that the tests measure from the view centre at 120,130, the point that Enter
 * restores in the arrow-key test.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Mokusei.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// Clones the xy array on the UI thread and parses the copy afterwards; column 1 holds X
		/// and column 2 holds Y as invariant-culture text, and moon picks the row, 1 to 4.
		/// </summary>
		static PointF Moon(Program p, int moon)
		{
			string[,] xy = p.Ui(() => (string[,])p.Get<string[,]>("var__main_xy").Clone());
			return new PointF((float)Program.N(xy[moon, 1]), (float)Program.N(xy[moon, 2]));
		}

		[Fact]
		public void UpdateRecomputesForThePresent()
		{
			using (Program p = Program.Start()) {
				double before = Program.N(p.Var("lnow"));
				// Sleeping 1200 ms should advance lnow by at least 1.2e7 ticks, since a tick is
				// 100 ns.
				Thread.Sleep(1200);
				p.Click("buttgmnow");
				double after = Program.N(p.Var("lnow"));
				Assert.True(after - before >= 1.2e7);
				// After the update, lnow must lie within 5e6 ticks (0.5 s) of the clock.
				Assert.Equal(DateTime.Now.Ticks, after, 5e6);
			}
		}

		[Fact]
		public void EdgeAndOrbitViews()
		{
			using (Program p = Program.Start()) {
				// In the edge view the moons lie near a line through the centre at angle rot; the
				// expression below is each moon's distance across that line, which must stay
				// within 8 pixels.
				p.Click("buttgmedge");
				Assert.Equal("false", p.Var("orbit"));
				Assert.True(p.Ui(() => p.Get<Control>("__main_buttgmbin").Enabled && p.Get<Control>("__main_buttgmtilt").Enabled));
				double rot = Program.N(p.Var("rot"));
				for (int moon = 1; moon <= 4; moon++) {
					PointF m = Moon(p, moon);
					Assert.InRange(-(m.X - 120) * Math.Sin(rot) - (m.Y - 130) * Math.Cos(rot), -8, 8);
				}
				// The orbit view disables the orientation and tilt buttons, and it places each
				// moon rd times 2.5 pixels from the centre; for rd 6, that is 15 pixels within 1.
				p.Click("buttgmorbit");
				Assert.False(p.Ui(() => p.Get<Control>("__main_buttgmbin").Enabled || p.Get<Control>("__main_buttgmtilt").Enabled));
				string[] rd = p.Ui(() => p.Get<string[]>("var__main_rd"));
				for (int moon = 1; moon <= 4; moon++) {
					PointF m = Moon(p, moon);
					Assert.Equal(Program.N(rd[moon]) * 2.5, Math.Sqrt((m.X - 120) * (m.X - 120) + (m.Y - 130) * (m.Y - 130)), 1);
				}
			}
		}

		[Fact]
		public void OrientationsMirrorAndTurnTheEdgeView()
		{
			using (Program p = Program.Start()) {
				p.Click("buttgmedge");
				string[] buttons = { "buttgmbin", "buttgmnew", "buttgmref", "buttgmcas" };
				// Each row gives the X and Y signs relative to the first orientation: the second
				// flips both axes, the third flips only Y, and the fourth flips only X. For
				// example, a moon at dx 30, dy -4 must show at -30, -4 under the fourth button.
				int[,] signs = { { 1, 1 }, { -1, -1 }, { 1, -1 }, { -1, 1 } };
				// Indexed by moon number, so index 0 stays unused.
				PointF[] first = new PointF[5];
				for (int i = 0; i < 4; i++) {
					p.Click(buttons[i]);
					Assert.Equal((i + 1).ToString(), p.Var("orient"));
					// The optic label moves under whichever orientation button was pressed last.
					Assert.Equal(p.Ui(() => p.Get<Control>("__main_" + buttons[i]).Left), p.Ui(() => p.Get<Control>("__main_laboptic").Left));
					for (int moon = 1; moon <= 4; moon++) {
						PointF m = Moon(p, moon);
						if (i == 0)
							first[moon] = m;
						Assert.Equal(signs[i, 0] * (first[moon].X - 120), m.X - 120, 1);
						Assert.Equal(signs[i, 1] * (first[moon].Y - 130), m.Y - 130, 1);
					}
				}
			}
		}

		[Fact]
		public void ParallacticAngleToggles()
		{
			using (Program p = Program.Start()) {
				p.Click("buttgmedge");
				// This 68 by 12 strip is all black while the angle is off; turning it on draws
				// into the strip, and turning it off again restores the 816 black pixels.
				Rectangle label = new Rectangle(172, 190, 68, 12);
				Assert.Equal(label.Width * label.Height, p.Count("frmgalilean", label, Color.Black));
				p.Click("buttgmtilt");
				Assert.Equal("true", p.Var("pag"));
				Assert.True(p.Count("frmgalilean", label, Color.Black) < label.Width * label.Height);
				p.Click("buttgmtilt");
				Assert.Equal("false", p.Var("pag"));
				Assert.Equal(label.Width * label.Height, p.Count("frmgalilean", label, Color.Black));
			}
		}

		[Fact]
		public void RectangularDataShowsAndHides()
		{
			using (Program p = Program.Start()) {
				Control info = p.Get<Control>("__main_txtgminfo");
				p.Click("buttgminfo");
				Assert.True(p.Ui(() => info.Visible));
				string text = p.Ui(() => info.Text);
				foreach (string moon in new[] { " I: ", " E: ", " G: ", " C: " })
					Assert.Contains(moon, text);
				// Each moon's entry reads as X, Y and R values, so the Y value is the second
				// number on the letter's line.
				Assert.Matches(@"I: -?[\d.]+X  -?[\d.]+Y  [\d.]+R", text);
				string[] rd = p.Ui(() => p.Get<string[]>("var__main_rd")), uj = p.Ui(() => p.Get<string[]>("var__main_uj"));
				double tilt = Program.N(p.Var("pde"));
				for (int moon = 1; moon <= 4; moon++) {
					// The letter for moon n is the character at index n-1 of "IEGC".
					string y = System.Text.RegularExpressions.Regex.Match(text, "IEGC"[moon - 1] + @": \S+X  (\S+)Y").Groups[1].Value;
					// The expected Y value is -rd·cos(uj)·sin(pde), matched to 1e-4.
					Assert.Equal(-Program.N(rd[moon]) * Math.Cos(Program.N(uj[moon])) * Math.Sin(tilt), Program.N(y), 1e-4);
				}
				// Closing the drawing window hides the data box, but the main window stays up and
				// no confirmation box opens.
				p.Close("frmgalilean");
				Program.Wait(() => !p.Ui(() => info.Visible));
				Assert.True(p.Ui(() => p.App.mainForm.Visible));
				Assert.Null(p.Box(" Confirmation"));
				// Two clicks toggle the box on and then off again.
				p.Click("buttgminfo");
				p.Click("buttgminfo");
				Assert.False(p.Ui(() => info.Visible));
			}
		}

		[Fact]
		public void PressOnAMoonOrJupiterShowsItsData()
		{
			using (Program p = Program.Start()) {
				Control panel = p.Get<Control>("__main_pangmdata");
				PointF io = Moon(p, 1);
				// A press 2 pixels right of and above Io's point still selects Io.
				p.MouseDown("frmgalilean", (int)io.X + 2, (int)io.Y - 2);
				Assert.True(p.Ui(() => panel.Visible));
				Assert.StartsWith(" IO\r\n Diameter: 3646 km", p.Ui(() => p.Get<Control>("__main_labgmdata").Text));
				p.Click("imggmdata");
				Assert.False(p.Ui(() => panel.Visible));
				// 125,126 lies close to the centre, so the press hits Jupiter.
				p.MouseDown("frmgalilean", 125, 126);
				Assert.StartsWith(" JUPITER\r\n Diam: 142984 km", p.Ui(() => p.Get<Control>("__main_labgmdata").Text));
				Assert.Contains(" Light time: ", p.Ui(() => p.Get<Control>("__main_labgmdata").Text));
				// on that day the Earth stands 3.4° south of Jupiter's equator
				p.Click("mnugmset");
				// Closing the settings window applies the picked moment, so the test waits for it
				// to hide before Io is read again.
				p.Ui(() => SettingsTests.Picker(p).Value = new DateTime(2030, 5, 1, 22, 0, 0));
				p.Close("frmgmset");
				Program.Wait(() => !p.Ui(() => p.Get<Form>("__main_frmgmset").Visible));
				io = Moon(p, 1);
				p.MouseDown("frmgalilean", (int)io.X, (int)io.Y);
				// The expected km figure is rd[1] times 71492.5, written without decimals and in
				// the invariant culture.
				double distance = Program.N(p.Ui(() => p.Get<string[]>("var__main_rd"))[1]) * 71492.5;
				Assert.Contains(" Dist: " + distance.ToString("F0", Program.Inv) + " km", p.Ui(() => p.Get<Control>("__main_labgmdata").Text));
			}
		}

		[Fact]
		public void ArrowKeysMoveTheViewAndEnterCentresIt()
		{
			using (Program p = Program.Start()) {
				PointF io = Moon(p, 1);
				// The keys are sent to different buttons, and each one passes them to the view.
				// Left then Up moves x0,y0 from 120,130 to 110,120, so Io shifts 10 pixels left,
				// and the new centre shows the same colour the old centre had.
				p.Key("buttgmnow", Keys.Left);
				p.Key("buttgmorbit", Keys.Up);
				Assert.Equal("110", p.Var("x0"));
				Assert.Equal("120", p.Var("y0"));
				Assert.Equal(io.X - 10, Moon(p, 1).X, 1);
				Assert.Equal(Color.FromArgb(-10496).ToArgb(), p.Pixel("frmgalilean", 110, 120).ToArgb());
				p.Key("buttgmnow", Keys.Right);
				// After Right, two Downs take y0 from 120 to 140; Enter then sets the centre back
				// to 120,130.
				p.Key("buttgmnow", Keys.Down);
				p.Key("buttgmnow", Keys.Down);
				Assert.Equal("140", p.Var("y0"));
				p.Key("buttgmnow", Keys.Enter);
				Assert.Equal("120", p.Var("x0"));
				Assert.Equal("130", p.Var("y0"));
			}
		}

		[Fact]
		public void AnimationStepsPausesAndStops()
		{
			using (Program p = Program.Start()) {
				System.Windows.Forms.Timer timer = p.Get<System.Windows.Forms.Timer>("__main_timer1");
				// The timer fires every 500 ms, once per step.
				Assert.Equal(500, p.Ui(() => timer.Interval));
				double start = Program.N(p.Var("lnow"));
				p.Click("buttnext");
				// Each step adds 1.8e10 ticks (30 minutes), so passing start plus 3.6e10 takes
				// more than two steps.
				Program.Wait(() => Program.N(p.Var("lnow")) > start + 3.6e10);
				Assert.Equal(0, (Program.N(p.Var("lnow")) - Program.N(p.Var("stepdate"))));
				Assert.Equal(1.8e10, Program.N(p.Var("interval")));
				// Some pixels of this colour must appear in the strip at 5,75 while the animation
				// runs.
				Assert.True(p.Count("frmgalilean", new Rectangle(5, 75, 60, 12), Color.FromArgb(-65536)) > 0);
				p.Click("buttpause");
				double paused = Program.N(p.Var("lnow"));
				Thread.Sleep(1200);
				// While paused, lnow stays fixed for 1.2 s.
				Assert.Equal(paused, Program.N(p.Var("lnow")));
				p.Click("buttprev");
				// The first press only moves the animation label under the back button; the second
				// makes the step negative, so time runs backwards by at least one step.
				Assert.Equal(p.Ui(() => p.Get<Control>("__main_buttprev").Left), p.Ui(() => p.Get<Control>("__main_labanime").Left));
				p.Click("buttprev");
				Assert.Equal(-1.8e10, Program.N(p.Var("interval")));
				Program.Wait(() => Program.N(p.Var("lnow")) < paused - 1.8e10);
				p.Click("buttstop");
				Assert.False(p.Ui(() => timer.Enabled));
				// Stop disables the timer and returns lnow to the clock, within 0.5 s.
				Assert.Equal(DateTime.Now.Ticks, Program.N(p.Var("lnow")), 5e6);
			}
		}
	}
}
