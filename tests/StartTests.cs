/*
 * Checks the state right after start-up, the client size of each window reached from a menu, and
 * the error box path. The error test runs inside DataWindowTests.WithBrowser with a browser path
 * that does not exist; it answers the first error box with Yes, which keeps the program running,
 * and the second with No, which ends it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Mokusei.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartDrawsTheMoonsForNow()
		{
			using (Program p = Program.Start()) {
				Assert.Equal("The Galilean Moons", p.Ui(() => p.Get<CEnhancedImageButton>("__main_imagebutton118").Text));
				Assert.Equal("Mokusei", p.Ui(() => p.App.mainForm.Text));
				// lnow must be within 6e8 ticks (60 s) of the clock.
				Assert.Equal(DateTime.Now.Ticks, Program.N(p.Var("lnow")), 6e8);
				Assert.Equal(Color.FromArgb(-10496).ToArgb(), p.Pixel("frmgalilean", 120, 130).ToArgb());
				// At least 50 of the 2100 pixels in this area are not black, so something has been
				// drawn there.
				Assert.True(p.Count("frmgalilean", new Rectangle(5, 45, 70, 30), Color.Black) < 70 * 30 - 50);
				Assert.Equal(Program.Folder, p.App.b4pdir);
				Assert.Equal("false", p.Ui(() => p.Get<string>("cPPC")));
				Assert.InRange(Program.N(p.Var("r_sun")), 0.983, 1.017);
				Assert.InRange(Program.N(p.Var("r_p")), 4.95, 5.46);
			}
		}

		[Fact]
		public void WindowsWithAMenuShowTheWholeAreaBelowIt()
		{
			using (Program p = Program.Start()) {
				string[,] windows = { { "", "frmgalilean" }, { "mnugmephem", "frmgalileanephem" }, { "mnugmearth", "frmgalileanearth" }, { "mnugmchart", "frmgmmap" } };
				for (int i = 0; i < 4; i++) {
					if (windows[i, 0] != "")
						p.Click(windows[i, 0]);
					// Each window must have the same 240 by 270 client area.
					Assert.Equal(new Size(240, 270), p.Ui(() => p.Get<Form>("__main_" + windows[i, 1]).ClientSize));
				}
				Assert.True(p.Ui(() => p.App.mainForm.ClientRectangle.Contains(p.Get<Control>("__main_buttnext").Bounds)));
			}
		}

		[Fact]
		public void AnErrorAsksToContinueAndNoEndsTheProgram()
		{
			DataWindowTests.WithBrowser("/nonexistent/browser.exe", () => {
				using (Program p = Program.Start()) {
					p.ClickLater("mnugmdss");
					Assert.StartsWith("An error occurred on sub __main_mnugmdss_click.", p.Answer("Basic4ppc", "Yes"));
					Assert.False(p.Ended(1));
					p.ClickLater("mnugmdss");
					p.Answer("Basic4ppc", "No");
					Assert.True(p.Ended());
				}
			});
		}
	}
}
