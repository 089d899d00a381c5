using System.Drawing;
using System.Windows.Forms;

namespace MeltaZa.EbbHotkey {
	/// <summary>
	/// 全屏层: a borderless, TopMost form over the primary screen whose background is its
	/// TransparencyKey, so only the click animation shows. It never takes the focus.
	/// </summary>
	public class Layer : Form {
		private static Layer instance;

		/// <summary>Re-asserts TopMost every second while updating</summary>
		private readonly Timer timer = new Timer { Interval = 1000 };

		private Layer() {
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Bounds = Screen.PrimaryScreen.Bounds;
			this.BackColor = Color.Black;
			this.TransparencyKey = Color.Black;
			this.TopMost = true;
			this.timer.Tick += (s, e) => this.TopMost = true;
			this.timer.Start();
		}

		/// <summary>The layer, made and shown on first use</summary>
		public static Layer Instance {
			get {
				if (instance == null) {
					instance = new Layer();
					instance.Show();
				}
				return instance;
			}
		}

		protected override bool ShowWithoutActivation {
			get { return true; }
		}

		/// <summary>Keeps the layer TopMost, or stops doing so and clears TopMost</summary>
		public static void SetUpdateTopMost(bool isUpdate) {
			Instance.timer.Enabled = isUpdate;
			Instance.TopMost = isUpdate;
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			ClickAnimation.Draw(e.Graphics);
		}
	}
}
