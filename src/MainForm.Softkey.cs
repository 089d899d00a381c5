using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WindowsInput;

namespace MeltaZa.EbbHotkey {
	public partial class MainForm {
		/// <summary>The drawing tools' keys, sent with CONTROL+MENU, and SHIFT too on a long click</summary>
		private static readonly Dictionary<string, VirtualKeyCode> ToolKeys = new Dictionary<string, VirtualKeyCode> {
			{ "Pen", VirtualKeyCode.VK_P },
			{ "Marker", VirtualKeyCode.VK_M },
			{ "Brush", VirtualKeyCode.VK_B },
			{ "Eraser", VirtualKeyCode.VK_E },
			{ "Edit", VirtualKeyCode.VK_D },
		};

		/// <summary>收藏夹菜单</summary>
		private ContextMenuStrip favoritesMenu;

		/// <summary>执行软按键单击; a leading "_" in the name is ignored</summary>
		private void ProcessSoftkey(Softkey s) {
			switch (s.Name.TrimStart('_')) {
				case "Esc":
					InputSimulator.SimulateKeyPress(VirtualKeyCode.ESCAPE);
					break;
				case "PgUp":
					InputSimulator.SimulateKeyPress(VirtualKeyCode.PRIOR);
					break;
				case "PgDn":
					InputSimulator.SimulateKeyPress(VirtualKeyCode.NEXT);
					break;
				case "UnDo":
					InputSimulator.SimulateModifiedKeyStroke(VirtualKeyCode.CONTROL, VirtualKeyCode.VK_Z);
					break;
				case "ReDo":
					InputSimulator.SimulateModifiedKeyStroke(VirtualKeyCode.CONTROL, VirtualKeyCode.VK_Y);
					break;
				case "Tasking":
					InputSimulator.SimulateModifiedKeyStroke(VirtualKeyCode.LWIN, VirtualKeyCode.TAB);
					break;
				case "Keyboard":
					// 屏幕键盘
					InputSimulator.SimulateModifiedKeyStroke(new[] { VirtualKeyCode.LWIN, VirtualKeyCode.CONTROL }, VirtualKeyCode.VK_O);
					break;
				case "Internet":
					string browser = GetStandardBrowserPath();
					if (browser != string.Empty)
						Process.Start(browser);
					break;
				case "Setting":
					this.notifyMenu.Show(s.X, s.Y);
					break;
				case "Favorites":
					this.ShowFavorites(s);
					break;
				default:
					this.SimulateToolKey(s, false);
					break;
			}
		}

		/// <summary>执行软按键长按; keys without a long click of their own act as on a click</summary>
		private void ProcessSoftkeyLongClick(Softkey s) {
			if (!this.SimulateToolKey(s, true))
				this.ProcessSoftkey(s);
		}

		/// <summary>Sends a drawing tool's key; false when the key is no tool</summary>
		private bool SimulateToolKey(Softkey s, bool isShift) {
			VirtualKeyCode key;
			if (!ToolKeys.TryGetValue(s.Name.TrimStart('_'), out key))
				return false;
			var modifiers = new List<VirtualKeyCode> { VirtualKeyCode.CONTROL, VirtualKeyCode.MENU };
			if (isShift)
				modifiers.Add(VirtualKeyCode.SHIFT);
			InputSimulator.SimulateModifiedKeyStroke(modifiers, key);
			return true;
		}

		/// <summary>
		/// Shows a menu of the files in the Favorites folder beside the program at the key; a click
		/// starts the file. A missing or empty folder shows nothing.
		/// </summary>
		private void ShowFavorites(Softkey s) {
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Favorites");
			if (!Directory.Exists(folder))
				return;
			string[] files = Directory.GetFiles(folder);
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			if (this.favoritesMenu == null)
				this.favoritesMenu = new ContextMenuStrip(this.components);
			this.favoritesMenu.Items.Clear();
			foreach (string file in files) {
				string path = file;
				this.favoritesMenu.Items.Add(Path.GetFileNameWithoutExtension(path), null, (sender, e) => Process.Start(path));
			}
			if (files.Length > 0)
				this.favoritesMenu.Show(s.X, s.Y);
		}
	}
}
