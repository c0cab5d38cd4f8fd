/*
 * Tests that each start the program in a Program, open one data window through its menu, and check
 * what it shows. They check control texts, the DataTable bound to the moons grid, counts of pixels
 * of given colours inside rectangles of a form's drawing, and program variables read back through
 * Var. Each test disposes its Program when its using block ends. Shown and NotBlack are the shared
 * checks. WithBrowser swaps the registry's http open command around one test, so the DSS menu
 * starts a script that writes its arguments to a file.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Mokusei.Tests
{
	public class DataWindowTests
	{
		/// <summary>
		/// The colour the tests expect at sampled points inside the picture areas of the data,
		/// moons, chart and about windows.
		/// </summary>
		static readonly Color Placeholder = Color.FromArgb(64, 64, 64);

		/// <summary>
		/// Forms and controls are looked up by "__main_" plus their lower-case name, the same key
		/// form every test uses.
		/// </summary>
		static void Shown(Program p, string form) { Assert.True(p.Ui(() => p.Get<Form>("__main_" + form).Visible)); }

		/// <summary>
		/// Non-black pixels are the area less the black ones: a 240 x 180 rectangle with 42700
		/// black pixels gives 43200 - 42700 = 500.
		/// </summary>
		static int NotBlack(Program p, string form, Rectangle r) { return r.Width * r.Height - p.Count(form, r, Color.Black); }

		[Fact]
		public void JupiterFactsShowPictureAndText()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmdata");
				Shown(p, "frmgalileandata");
				Assert.Equal(Placeholder.ToArgb(), p.Pixel("frmgalileandata", 120, 70).ToArgb());
				string text = p.Ui(() => p.Get<Control>("__main_txtgmdata").Text);
				// Lines of the facts text end in "\r\n", so both the first line and the last line
				// are matched with their line break.
				Assert.StartsWith("Semi-major axis: 5.202603 AU\r\n", text);
				Assert.EndsWith(" * Helium 10%\r\n", text);
			}
		}

		[Fact]
		public void MoonFactsComeFromMoondataCsv()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmmoons");
				Shown(p, "frmgmmoons");
				foreach (int x in new[] { 30, 90, 150, 210 })
					Assert.Equal(Placeholder.ToArgb(), p.Pixel("frmgmmoons", x, 50).ToArgb());
				// A DataTable with 13 rows means the CSV's 13 data lines, and row 12 is the last
				// of them.
				DataTable table = p.Ui(() => (DataTable)p.Get<DataGrid>("__main_tblmoons").DataSource);
				Assert.Equal(13, table.Rows.Count);
				Assert.Equal("carbon dioxide", table.Rows[12][3]);
				Rectangle facts = new Rectangle(0, 86, 240, 180);
				Assert.True(NotBlack(p, "frmgmmoons", facts) > 500);
				// The form's drawing layer is cloned before the click, so later drawing into it
				// cannot change this snapshot.
				Bitmap io = p.Ui(() => (Bitmap)p.Get<Dbasic.EnhancedControls.CEnhancedForm>("__main_frmgmmoons").bitmap.Clone());
				// A mouse-down at x 200 must move the bar label to left 180 and redraw the facts
				// area. Sampling every second pixel of that area, more than 50 must differ from
				// the snapshot.
				p.MouseDown("frmgmmoons", 200, 40);
				Assert.Equal(180, p.Ui(() => p.Get<Control>("__main_labbar").Left));
				int differ = 0;
				for (int y = facts.Top; y < facts.Bottom; y += 2)
					for (int x = 0; x < 240; x += 2)
						if (io.GetPixel(x, y) != p.Pixel("frmgmmoons", x, y))
							differ++;
				Assert.True(differ > 50);
			}
		}

		/// <summary>
		/// Counts the rows y 55 to 269 where more than 15 of the 20 pixels from x 40 to 59 have
		/// colour -8093052, i.e. horizontal lines crossing that strip. A row with 16 matching
		/// pixels counts; a row with 15 does not.
		/// </summary>
		static int LineRows(Program p)
		{
			int rows = 0;
			for (int y = 55; y < 270; y++)
				if (p.Count("frmgmoverview", new Rectangle(40, y, 20, 1), Color.FromArgb(-8093052)) > 15)
					rows++;
			return rows;
		}

		[Fact]
		public void TonightPlotsAnHourALine()
		{
			using (Program p = Program.Start()) {
				p.Click("mnutoday");
				Shown(p, "frmgmoverview");
				Assert.Equal(" Tonight (Local Times)", p.Ui(() => p.Get<Control>("__main_laboverview").Text));
				// One line per hour, allowing either 20 or 21 lines.
				Assert.InRange(LineRows(p), 20, 21);
				// Each of the four moon colours must appear on more than 20 pixels of the plot
				// area below y 55.
				foreach (int moon in new[] { -65536, -23040, Color.FromArgb(0, 255, 0).ToArgb(), -16711681 })
					Assert.True(p.Count("frmgmoverview", new Rectangle(0, 55, 240, 215), Color.FromArgb(moon)) > 20);
				Assert.True(NotBlack(p, "frmgmoverview", new Rectangle(0, 55, 28, 210)) > 100);
			}
		}

		[Fact]
		public void OverviewPlotsTwentyDays()
		{
			using (Program p = Program.Start()) {
				p.Click("mnuoverview");
				Assert.Equal(" Overview (00:00 Local)", p.Ui(() => p.Get<Control>("__main_laboverview").Text));
				Assert.Equal(20, LineRows(p));
				Assert.True(p.Count("frmgmoverview", new Rectangle(0, 55, 240, 215), Color.FromArgb(-65536)) > 20);
			}
		}

		[Fact]
		public void EarthViewMarksObserverAndJupiter()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmearth");
				Shown(p, "frmgalileanearth");
				Assert.Equal(Color.Red.ToArgb(), p.Pixel("frmgalileanearth", 126, 46).ToArgb());
				Assert.True(p.Count("frmgalileanearth", new Rectangle(0, 20, 240, 120), Color.FromArgb(255, 215, 0)) > 20);
				Assert.True(NotBlack(p, "frmgalileanearth", new Rectangle(0, 145, 240, 115)) > 500);
				// The expected line is -26.74 + 5 log10 of r_p, with two decimals and "mv" after
				// it. For example, r_p 1 gives "-26.74mv".
				string sun = "Magnitude of the Sun: " + (-26.74 + 5 * Math.Log10(Program.N(p.Var("r_p")))).ToString("N2", Program.Inv) + "mv";
				// Draws that line with the form's own drawString into a fresh black bitmap. It
				// then compares rows 177 to 189 with the form's layer; zero differences means the
				// form shows exactly this text there.
				Assert.Equal(0, p.Ui(() => {
					Dbasic.EnhancedControls.CEnhancedForm earth = p.Get<Dbasic.EnhancedControls.CEnhancedForm>("__main_frmgalileanearth");
					Bitmap line = new Bitmap(240, 190);
					Graphics g = Graphics.FromImage(line);
					g.Clear(Color.Black);
					earth.drawString(g, sun, 9, 5, 175, 400, 400, Color.White);
					int differ = 0;
					for (int x = 0; x < 240; x++)
						for (int y = 177; y < 190; y++)
							if (line.GetPixel(x, y).ToArgb() != earth.bitmap.GetPixel(x, y).ToArgb())
								differ++;
					return differ;
				}));
				// Zeroing lnow first proves that Update re-reads the clock: afterwards lnow must
				// lie within 5e6 ticks (half a second) of now.
				p.Ui(() => p.Set("var__main_lnow", "0"));
				p.Click("mnuupdateearth");
				Assert.Equal(DateTime.Now.Ticks, Program.N(p.Var("lnow")), 5e6);
			}
		}

		[Fact]
		public void ChartsShowGlobeMeridianAndJupiter()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmchart");
				Shown(p, "frmgmmap");
				Assert.Equal(Placeholder.ToArgb(), p.Pixel("frmgmmap", 60, 60).ToArgb());
				// The meridian's x is 240 less 0.6667 pixels per degree of sl. For example, sl 0
				// gives 240, which is off the 0..239 range, so that check is skipped.
				int meridian = (int)(240 - 0.6667 * Program.N(p.Var("sl")) * 180 / Math.PI);
				if (meridian >= 0 && meridian < 240)
					Assert.Equal(Color.FromArgb(-16743936).ToArgb(), p.Pixel("frmgmmap", meridian, 200).ToArgb());
				Assert.True(p.Count("frmgmmap", new Rectangle(0, 160, 240, 110), Color.FromArgb(-10496)) > 20);
				Assert.True(p.Count("frmgmmap", new Rectangle(0, 160, 240, 110), Color.FromArgb(-3750970)) > 20);
				p.Ui(() => p.Set("var__main_lnow", "0"));
				p.Click("mnuupdatemap");
				Assert.Equal(DateTime.Now.Ticks, Program.N(p.Var("lnow")), 5e6);
			}
		}

		/// <summary>Runs test with the registry's http open command set to command, then puts the old one back</summary>
		public static void WithBrowser(string command, Action test)
		{
			// The value name "" is the key's default value, which holds the open command.
			const string name = @"SOFTWARE\Classes\http\Shell\open\command";
			using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(name)) {
				object old = key.GetValue("");
				key.SetValue("", command);
				// The finally block deletes the value, or puts the old one back, even when the
				// test fails, so the machine's http command is not left pointing at the script.
				try {
					test();
				} finally {
					if (old == null)
						key.DeleteValue("");
					else
						key.SetValue("", old);
				}
			}
		}

		[Fact]
		public void DssStartsTheBrowserAtJupitersPosition()
		{
			// The "browser" is a shell script that writes all its arguments to args.txt beside it;
			// it is made executable with chmod.
			string folder = Path.Combine(Path.GetTempPath(), "mokusei-browser");
			Directory.CreateDirectory(folder);
			string browser = Path.Combine(folder, "browser.exe"), received = Path.Combine(folder, "args.txt");
			// Deletes any args.txt left from an earlier run, so the Wait below sees only this
			// run's URL.
			File.Delete(received);
			File.WriteAllText(browser, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/args.txt\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
			// The script path is quoted, and the URL takes the place of %1.
			WithBrowser("\"" + browser + "\" -osint -url \"%1\"", () => {
				using (Program p = Program.Start()) {
					p.Click("mnugmdss");
					Program.Wait(() => File.Exists(received) && File.ReadAllText(received).Length > 0);
					// raz and dez are turned from radians to degrees with 180/π = 57.2957795130824
					// before they are matched in the URL.
					string ra = (Program.N(p.Var("raz")) * 57.2957795130824).ToString(Program.Inv);
					string dec = (Program.N(p.Var("dez")) * 57.2957795130824).ToString(Program.Inv);
					string url = File.ReadAllText(received).Trim();
					// The equinox is the current year followed by a point and its fraction.
					Assert.StartsWith("http://skyview.gsfc.nasa.gov/cgi-bin/images?Survey=DSS2IR&Equinox=" + DateTime.Now.Year + ".", url);
					Assert.Contains("&Position=" + ra + "," + dec + "&", url);
				}
			});
		}

		[Fact]
		public void AboutShowsVersionsAndIcon()
		{
			using (Program p = Program.Start()) {
				p.Click("mnuabout");
				Shown(p, "frmabout");
				string text = p.Ui(() => p.Get<Control>("__main_lababout").Text);
				Assert.StartsWith("Mokusei for the Desktop\r\nVer 1.12", text);
				Assert.Contains(".NET Ver " + Environment.Version + "\r\n", text);
				Assert.Equal(Placeholder.ToArgb(), p.Pixel("frmabout", 36, 36).ToArgb());
			}
		}
	}
}
