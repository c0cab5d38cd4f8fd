/*
 * Tests of the ephemerides window: the present table in list lv1 (21 parameter rows), the 31-day
 * table in lv2, switching between them, the details of a chosen day, and saving either table as
 * CSV. List, Column and Headers read a list view's items or headers through p.Ui. Some tests
 * recompute a shown value from the program's variables with their own formula.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Mokusei.Tests
{
	public class EphemeridesTests
	{
		static System.Windows.Forms.ListView List(Program p, string name) { return p.Get<System.Windows.Forms.ListView>("__main_" + name); }

		static string[] Column(Program p, string list, int column)
		{
			return p.Ui(() => List(p, list).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray());
		}

		static string[] Headers(Program p, string list)
		{
			return p.Ui(() => List(p, list).Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray());
		}

		/// <summary>
		/// The 21 row labels of lv1 in order; the third row has an empty label.
		/// </summary>
		static readonly string[] Parameters = { "Date", "Time", "", "Right Ascension", "Declination", "Visual magnitude", "Apparent size",
			"Heliocentric longitude", "Distance to Earth", "Distance to Sun", "Light time to Earth", "Phase", "Elongation", "Rotation axis",
			"Central meridian", "Central latitude", "Rise", "Set", "Azimuth", "Altitude", "Maximum elevation" };

		[Fact]
		public void OpenShowsThePresentEphemerides()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmephem");
				Assert.True(p.Ui(() => p.Get<Form>("__main_frmgalileanephem").Visible && List(p, "lv1").Visible && !List(p, "lv2").Visible));
				Assert.Equal(new[] { "Parameter", "Value" }, Headers(p, "lv1"));
				Assert.Equal(Parameters, Column(p, "lv1", 0));
				string[] values = Column(p, "lv1", 1);
				Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy", Program.Inv), values[0]);
				Assert.Matches(@"^\d\dh\d\dm\d\ds$", values[3]);
				Assert.Matches(@"^[+-]\d\d°\d\d'\d\d""$", values[4]);
				// Row 9 is the distance to the Sun, which must lie between 4.95 and 5.46 AU.
				Assert.InRange(Program.N(values[9].Replace(" AU", "")), 4.95, 5.46);
				// After closing, the test waits until the window is hidden, then checks that lnow
				// was set to the present moment.
				p.Close("frmgalileanephem");
				Program.Wait(() => !p.Ui(() => p.Get<Form>("__main_frmgalileanephem").Visible));
				Assert.Equal(DateTime.Now.Ticks, Program.N(p.Var("lnow")), 5e6);
				// Opening again must rebuild lv1 with the same headers and exactly 21 rows, not
				// 42.
				p.Click("mnugmephem");
				Assert.Equal(new[] { "Parameter", "Value" }, Headers(p, "lv1"));
				Assert.Equal(21, p.Ui(() => List(p, "lv1").Items.Count));
			}
		}

		[Fact]
		public void RiseSetAndMaximumElevationFollowTheLatitude()
		{
			// With this settings line, the latitude gb comes out as -55 degrees, as the next check
			// asserts.
			using (Program p = Program.Start("0,10,0,0,1,55,0,0,0,0,0,0,0,,\r\n")) {
				p.Click("mnugmephem");
				string[] values = Column(p, "lv1", 1);
				double latitude = Program.N(p.Var("gb")), declination = Program.N(p.Var("dez"));
				Assert.Equal(-55, latitude * 180 / Math.PI, 6);
				// Maximum elevation is 90 - |latitude - declination| in degrees. For example,
				// latitude -55 and declination -20 give 90 - 35 = 55.
				Assert.Equal(90 - Math.Abs(latitude - declination) * 180 / Math.PI, Program.N(values[20].TrimEnd('°')), 0.006);
				// Horizon altitude for rise and set: -(0.585556 + 0.03534 * √50), about -0.8354
				// degrees, in radians.
				double horizon = -(0.585556 + 0.03534 * Math.Sqrt(50)) * Math.PI / 180;
				// Hour angle at that altitude from cos H = (sin h0 - sin φ sin δ) / (cos φ cos δ),
				// turned into hours by 12/π.
				double hourAngle = Math.Acos((Math.Sin(horizon) - Math.Sin(latitude) * Math.Sin(declination)) / (Math.Cos(latitude) * Math.Cos(declination))) * 12 / Math.PI;
				double up = (TimeSpan.Parse(values[17]) - TimeSpan.Parse(values[16])).TotalHours;
				// The expected time above the horizon is 24 h less the time below it scaled by
				// 0.9972695663. For example, H 6 gives (12 - 24) × 0.99727 + 48 = 36.033, which is
				// 12.033 mod 24. Both sides are taken mod 24, so a set before the rise still
				// compares, within 1.5 minutes.
				Assert.Equal(((2 * hourAngle - 24) * 0.9972695663 + 48) % 24, (up + 24) % 24, 1.5 / 60);
			}
		}

		[Fact]
		public void MonthListsThirtyOneDaysAndIsKept()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmephem");
				p.Click("mnuephemmonthly");
				Assert.True(p.Ui(() => List(p, "lv2").Visible && !List(p, "lv1").Visible));
				Assert.Equal(new[] { "Day", "RA", "Dec", "Distance", "Mag", "Size", "Elong" }, Headers(p, "lv2"));
				string[] days = Column(p, "lv2", 0);
				Assert.Equal(31, days.Length);
				// The list runs from 15 days before today: row 15 is today and is selected.
				Assert.Equal(DateTime.Now.AddDays(-15).ToString("dd/MM", Program.Inv), days[0]);
				Assert.Equal(DateTime.Now.ToString("dd/MM", Program.Inv), days[15]);
				Assert.Equal(15, p.Ui(() => List(p, "lv2").SelectedIndices[0]));
				ListViewItem first = p.Ui(() => List(p, "lv2").Items[0]);
				p.Click("mnuephemcurrent");
				Assert.True(p.Ui(() => List(p, "lv1").Visible && !List(p, "lv2").Visible));
				p.Click("mnuephemmonthly");
				Assert.True(p.Ui(() => List(p, "lv2").Visible));
				// Switching views keeps the same item objects; only Update replaces them, with the
				// same days.
				Assert.Same(first, p.Ui(() => List(p, "lv2").Items[0]));
				p.Click("mnuupdateephem");
				Assert.NotSame(first, p.Ui(() => List(p, "lv2").Items[0]));
				Assert.Equal(days, Column(p, "lv2", 0));
			}
		}

		[Fact]
		public void DetailsShowTheSelectedDay()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmephem");
				p.Click("mnuephemmonthly");
				// Deselecting today's row leaves nothing selected. ClickLater is used because the
				// click shows a message box, which Answer reads and closes.
				p.Ui(() => List(p, "lv2").Items[15].Selected = false);
				p.ClickLater("mnuephemdetails");
				Assert.Equal("No date selected", p.Answer(" Error", "OK"));
				// Row 10 is five days before today, since row 15 is today.
				p.Ui(() => List(p, "lv2").Items[10].Selected = true);
				p.Click("mnuephemdetails");
				DateTime day = DateTime.Now.AddDays(-5);
				Assert.True(p.Ui(() => List(p, "lv1").Visible));
				Assert.Equal(day.ToString("dd/MM/yyyy", Program.Inv), Column(p, "lv1", 1)[0]);
				Assert.StartsWith(" " + day.ToString("dd/MM/yyyy", Program.Inv), p.Ui(() => p.Get<Control>("__main_labephem").Text));
				Assert.EndsWith("[LT]", p.Ui(() => p.Get<Control>("__main_labephem").Text));
			}
		}

		[Fact]
		public void SaveWritesTheTableAsCsv()
		{
			using (Program p = Program.Start()) {
				p.Click("mnugmephem");
				p.ClickLater("mnuephemsave");
				string text = p.Answer(" Data saved for Excel", "OK");
				string file = text.Substring("Saved as\r\n".Length);
				// The name is jd with five decimals, plus ".csv", in Program.Folder.
				Assert.Equal(Program.Folder + "\\" + Program.N(p.Var("jd")).ToString("F5", Program.Inv) + ".csv", file);
				string[] lines = File.ReadAllLines(file);
				File.Delete(file);
				// One header line plus the 21 parameter rows.
				Assert.Equal(22, lines.Length);
				Assert.Equal("Parameter,Value", lines[0]);
				Assert.Equal("Date," + DateTime.Now.ToString("dd/MM/yyyy", Program.Inv), lines[1]);
				p.Click("mnuephemmonthly");
				p.ClickLater("mnuephemsave");
				file = p.Answer(" Data saved for Excel", "OK").Substring("Saved as\r\n".Length);
				// Month and day are not zero-padded, so month 3, day 7 ends in "37.csv".
				Assert.Equal(Program.Folder + "\\month" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + ".csv", file);
				lines = File.ReadAllLines(file);
				File.Delete(file);
				Assert.Equal("Day,RA,Dec,Distance,Mag,Size,Elong", lines[0]);
				// One header line plus the 31 days.
				Assert.Equal(32, lines.Length);
			}
		}
	}
}
