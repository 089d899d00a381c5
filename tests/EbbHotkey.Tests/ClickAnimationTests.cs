/*
 * Draws ClickAnimation's marker into a bitmap to check that it shows only within reach of its
 * centre and fades to nothing.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MeltaZa.EbbHotkey.Tests {
	public class ClickAnimationTests {
		private static Color Drawn(int x, int y) {
			using (var bitmap = new Bitmap(200, 200))
			using (Graphics g = Graphics.FromImage(bitmap)) {
				ClickAnimation.Draw(g);
				return bitmap.GetPixel(x, y);
			}
		}

		[Fact]
		public void MarkerShowsAtTheKeyUntilFadedOut() {
			ClickAnimation.FadeIn(0, 100, ImageKind.Left);
			Assert.NotEqual(0, Drawn(10, 100).A);
			Assert.Equal(0, Drawn(10, 20).A);
			ClickAnimation.FadeOut();
			// Windows Forms timers tick only while messages are pumped, so DoEvents drives the
			// fade, for at most 100 tries.
			for (int i = 0; i < 100 && Drawn(10, 100).A != 0; i++) {
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.Equal(0, Drawn(10, 100).A);
		}
	}
}
