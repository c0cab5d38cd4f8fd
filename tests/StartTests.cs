using System;
using System.Drawing;
using System.IO;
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
				Assert.Equal(DateTime.Now.Ticks, double.Parse(p.Var("lnow")), 6e8);
				Assert.Equal(Color.FromArgb(-10496).ToArgb(), p.Pixel("frmgalilean", 120, 130).ToArgb());
			}
		}
	}
}
