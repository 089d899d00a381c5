using System;
using System.Drawing;
using System.Windows.Forms;

namespace MeltaZa.EbbHotkey {
	/// <summary>软菜单: the soft menu's icons in a borderless TopMost form beside a screen edge</summary>
	public static class SoftMenu {
		/// <summary>Time an icon is held before its tap is a long one</summary>
		private const int LongDownTime = 1000;
		private const int Padding = 8;

		private static Form menu;
		private static Action<Point, bool, string> callback;
		private static bool isHold;

		/// <summary>列数</summary>
		public static int Columns { get; set; } = 1;

		/// <summary>Opens the menu beside the edge; each tap on an icon calls <paramref name="clickCallback"/></summary>
		public static void Show(Align align, Action<Point, bool, string> clickCallback) {
			CloseMenu();
			callback = clickCallback;
			int count = SoftMenuImage.Count(align);
			int rows = (count + Columns - 1) / Columns;
			Size cell = SoftMenuImage.ImageSize + new Size(Padding, Padding);
			Rectangle screen = Screen.PrimaryScreen.WorkingArea;
			var form = new Form {
				FormBorderStyle = FormBorderStyle.None,
				ShowInTaskbar = false,
				StartPosition = FormStartPosition.Manual,
				TopMost = true,
				ClientSize = new Size(cell.Width * Columns, cell.Height * rows),
			};
			form.Location = new Point(align == Align.Left ? screen.Left : screen.Right - form.Width, screen.Top + (screen.Height - form.Height) / 2);
			form.Paint += (s, e) => {
				for (int i = 0; i < count; i++)
					SoftMenuImage.DrawMenu(align, i, e.Graphics, i % Columns * cell.Width + Padding / 2, i / Columns * cell.Height + Padding / 2);
			};
			int downTime = 0;
			form.MouseDown += (s, e) => downTime = Environment.TickCount;
			form.MouseUp += (s, e) => {
				int i = e.Y / cell.Height * Columns + e.X / cell.Width;
				if (i < count && e.X < cell.Width * Columns)
					callback(form.PointToScreen(e.Location), Environment.TickCount - downTime >= LongDownTime, i.ToString());
			};
			form.Deactivate += (s, e) => {
				if (!isHold)
					CloseMenu();
			};
			menu = form;
			form.Show();
		}

		/// <summary>Whether the menu stays open when it loses the focus</summary>
		public static void Hold(bool isHold) {
			SoftMenu.isHold = isHold;
		}

		/// <summary>Closes an open menu, then calls the callback with "_closed_"</summary>
		public static void CloseMenu() {
			if (menu == null)
				return;
			Form form = menu;
			menu = null;
			form.Close();
			callback(Point.Empty, false, "_closed_");
		}
	}
}
