using System;
using System.Drawing;
using System.Windows.Forms;

namespace MeltaZa.EbbHotkey {
	/// <summary>点击动画: a marker on the <see cref="Layer"/> at the touched softkey</summary>
	public static class ClickAnimation {
		private const int Radius = 40;
		/// <summary>Opacity change per timer step, so a fade takes four steps</summary>
		private const int Step = 64;

		private static readonly Timer FadeTimer = new Timer { Interval = 40 };
		private static Point point;
		private static ImageKind kind;
		private static bool isHighlight;
		private static int opacity;
		private static int change;

		static ClickAnimation() {
			FadeTimer.Tick += (s, e) => {
				opacity = Math.Max(0, Math.Min(255, opacity + change));
				if (opacity == 0 || opacity == 255)
					FadeTimer.Stop();
				Invalidate();
			};
		}

		/// <summary>Shows the marker centred at (x, y), its opacity rising</summary>
		public static void FadeIn(int x, int y, ImageKind kind) {
			Invalidate();
			point = new Point(x, y);
			ClickAnimation.kind = kind;
			isHighlight = false;
			opacity = Step;
			Fade(Step);
		}

		/// <summary>Shows the current marker at full strength in the highlight colour</summary>
		public static void Highlight() {
			FadeTimer.Stop();
			isHighlight = true;
			opacity = 255;
			Invalidate();
		}

		/// <summary>Lowers the marker's opacity until it is gone</summary>
		public static void FadeOut() {
			Fade(-Step);
		}

		private static void Fade(int change) {
			ClickAnimation.change = change;
			FadeTimer.Start();
		}

		private static void Invalidate() {
			Layer.Instance.Invalidate(new Rectangle(point.X - Radius, point.Y - Radius, 2 * Radius, 2 * Radius));
		}

		/// <summary>Draws the marker, a half-disc against its edge</summary>
		internal static void Draw(Graphics g) {
			if (opacity == 0)
				return;
			using (var brush = new SolidBrush(Color.FromArgb(opacity, isHighlight ? Color.Orange : Color.DeepSkyBlue)))
				g.FillPie(brush, point.X - Radius, point.Y - Radius, 2 * Radius, 2 * Radius, kind == ImageKind.Left ? -90 : 90, 180);
		}
	}
}
