using System;
using System.Drawing;
using System.Windows.Forms;

namespace MeltaZa.EbbHotkey {
	/// <summary>软菜单栏: a small handle at the middle of a screen edge; a tap opens the soft menu</summary>
	public class SoftMenuBar : Form {
		/// <summary>初始化 <see cref="SoftMenuBar"/> 类的新实例</summary>
		public SoftMenuBar() {
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.TopMost = true;
			this.BackColor = Color.SteelBlue;
			this.Size = new Size(12, 80);
		}

		/// <summary>The screen edge the bar and its menu sit on</summary>
		public Align Align { get; set; }

		/// <summary>Called with each tap on the menu: the screen point, whether it was held, the icon's index</summary>
		public Action<Point, bool, string> ClickCallback { get; set; }

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			Rectangle screen = Screen.PrimaryScreen.WorkingArea;
			int x = this.Align == Align.Left ? screen.Left : screen.Right - this.Width;
			this.Location = new Point(x, screen.Top + (screen.Height - this.Height) / 2);
		}

		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			this.Hide();
			SoftMenu.Show(this.Align, this.ClickCallback);
		}
	}
}
