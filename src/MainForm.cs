/*
 * Runs as a hidden tray window that drives touch soft keys along the left and right screen edges.
 * The constructor loads the shared config, builds the soft keys, opens the touch device and hands
 * it the keys. It then hooks the device's gesture and touch events to logging and starts a timer
 * that keeps retrying the device connection. Device events arrive through
 * ProcessSoftkey(SoftkeyEventArgs), which plays click feedback and forwards the key. Soft-menu
 * taps arrive through SoftMenuCallback. Both paths reach the same
 * ProcessSoftkey/ProcessSoftkeyLongClick calls, and every menu change is written back through
 * BaseConfig<Config>.Instance.Save().
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsInput;

namespace MeltaZa.EbbHotkey {
	public partial class MainForm : Form {

		/// <summary>
		/// Gates the whole soft-menu feature: while false, the constructor hides every soft-menu
		/// tray item and never creates a SoftMenuBar.
		/// </summary>
		private static readonly bool IsActivateSoftMenu = false;
		
		/// <summary>配置文件</summary>
		private Config config;
		
		/// <summary>触摸屏</summary>
		private Touch touch;
		/// <summary>软按键</summary>
		private Softkey[] softkeys;
		/// <summary>软菜单</summary>
		private SoftMenuBar softMenuBar;
		/// <summary>是否显示软菜单</summary>
		private bool isHoldSoftMenu = false;
		/// <summary>是否启用鼠标</summary>
		private bool enableMouse = true;

		/// <summary>初始化 <see cref="MainForm"/> 类的新实例</summary>
		public MainForm() {
			// The flag is set before Instance is first read in this constructor.
			BaseConfig<Config>.IsRewriteNotMatchVersion = true;
			this.config = BaseConfig<Config>.Instance;

			// Fifteen labels for each edge, thirty keys in all, each routed to
			// ProcessSoftkey(SoftkeyEventArgs); the array is handed to the device at the Softkeys
			// assignment below.
			this.softkeys = new[] {
				new Softkey("Esc", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Pen", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Marker", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Brush", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Eraser", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("UnDo", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("ReDo", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Favorites", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("PgUp", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("PgDn", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Internet", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Tasking", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Keyboard", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Edit", Place.Left, e => ProcessSoftkey(e)),
				new Softkey("Setting", Place.Left, e => ProcessSoftkey(e)),

				new Softkey("Esc", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Pen", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Marker", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Brush", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Eraser", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("UnDo", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("ReDo", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Favorites", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("PgUp", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("PgDn", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Internet", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Tasking", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Keyboard", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Edit", Place.Right, e => ProcessSoftkey(e)),
				new Softkey("Setting", Place.Right, e => ProcessSoftkey(e)),
			};

			// Must come before the lines below, since notifyMenu, txtOutput, the menu items and
			// timer are null until this runs.
			this.InitializeComponent();

			this.notifyMenu.VisibleChanged += (s, e) => Layer.SetUpdateTopMost(!this.notifyMenu.Visible);  // 注册开关菜单时将全屏层取消TopMost

			// If opening the device throws, the message is shown, the form is closed and the
			// constructor returns, so no event handlers, menu setup or timer are set up.
			try {
				//打开设备
				this.touch = Touch.Instance;
				this.touch.Softkeys = this.softkeys;
			} catch (System.Runtime.InteropServices.COMException ex) {
				MessageBox.Show(ex.Message);
				this.Close();
				return;
			} catch (TouchException ex) {
				MessageBox.Show(ex.Message);
				this.Close();
				return;
			}

			// Logs each gesture twice: once as the gesture's own text and once as its X, Y and
			// Gesture fields.
			this.touch.GestureEvent += (s, e) => {
				this.txtOutput.AppendText(e.TickTime + " : " + e.TouchGesture + "\r\n");
				this.txtOutput.AppendText(string.Format("{0} : {1}, {2}, {3}\r\n", e.TickTime, e.TouchGesture.X, e.TouchGesture.Y, e.TouchGesture.Gesture));
			};
			
			// Move events are dropped; other touches are logged only on the outermost pixel
			// columns, e.g. on a 1920-wide screen X = 0 or 1919 is logged and X = 5 is not.
			this.touch.TouchEvent += (s, e) => {
				switch (e.Touch) {
					case TouchKind.Move:
						return;
					default:
						int width = Screen.PrimaryScreen.Bounds.Width;
						if (e.X != 0 && e.X != (width - 1))
							return;
						this.txtOutput.AppendText(string.Format("{0}, {1}, {2}\r\n", e.Touch, e.X, e.Y));
						break;
				}
			};

			// 读取配置
			if (!IsActivateSoftMenu) {
				// Leaves only the connection status line, its separator and Exit visible in the
				// tray menu.
				this.visibleSoftMenuMenu.Visible = false;
				this.columns1Menu.Visible = false;
				this.columns2Menu.Visible = false;
				this.columns3Menu.Visible = false;
				this.columns4Menu.Visible = false;
				this.columns5Menu.Visible = false;
				this.toolStripMenuItem1.Visible = false;
            }
			else {
				BaseConfig<Config>.Instance.SoftMenuColumns = 1; // 测试使用时强制使用
				// The column items stay hidden, but columnsMenu_Click is still called below to set
				// the check marks and save the value.
				this.columns1Menu.Visible = false;
				this.columns2Menu.Visible = false;
				this.columns3Menu.Visible = false;
				this.columns4Menu.Visible = false;
				this.columns5Menu.Visible = false;

				SoftMenu.Columns = BaseConfig<Config>.Instance.SoftMenuColumns;
				// Values outside 1 to 5 match no branch, so no column item is checked and nothing
				// is saved.
				if (SoftMenu.Columns == 1) this.columnsMenu_Click(this.columns1Menu, EventArgs.Empty);
				else if (SoftMenu.Columns == 2) this.columnsMenu_Click(this.columns2Menu, EventArgs.Empty);
				else if (SoftMenu.Columns == 3) this.columnsMenu_Click(this.columns3Menu, EventArgs.Empty);
				else if (SoftMenu.Columns == 4) this.columnsMenu_Click(this.columns4Menu, EventArgs.Empty);
				else if (SoftMenu.Columns == 5) this.columnsMenu_Click(this.columns5Menu, EventArgs.Empty);
				if (BaseConfig<Config>.Instance.ShowSoftMenu) {
					this.visibleSoftMenuMenu.Checked = true;
					this.ShowSoftMenuBar(true);
				}
			}

			// The timer fires every 5000 ms; the direct call sets the status text at once instead
			// of after the first tick.
			this.timer.Tick += (s, e) => this.UpdateTouchConnectStatus();
			this.timer.Start();
			this.UpdateTouchConnectStatus();

			Console.WriteLine(System.Threading.Thread.CurrentThread.ManagedThreadId);
		}

		/// <summary>
		/// Tries to reopen a closed device on each call, then shows the resulting state in the tray
		/// menu; the text is assigned only when it differs.
		/// </summary>
		private void UpdateTouchConnectStatus() {
			if (!this.touch.IsOpen) {
				this.touch.Open();
			}

			string s = "";
			if (!this.touch.IsOpen) {
				s = "Touch Disconnected";
			} else {
				s = "Touch Connected";
			}

			if (this.touchConnectedMenu.Text != s) {
				this.touchConnectedMenu.Text = s;
			}
		}

		/// <summary>显示或隐藏软菜单栏</summary>
		private void ShowSoftMenuBar(bool isShow) {
			// Showing first disposes any existing bar through the false branch, so at most one bar
			// exists; the new bar takes its alignment from config.
			if (isShow) {
				this.ShowSoftMenuBar(false);
				this.softMenuBar = new SoftMenuBar();
				this.softMenuBar.Align = BaseConfig<Config>.Instance.SoftMenuAlign;
				this.softMenuBar.ClickCallback = this.SoftMenuCallback;
				this.softMenuBar.Show();
			} else {
				// Does nothing when no bar exists or the bar is already disposed.
				if (this.softMenuBar != null && !this.softMenuBar.IsDisposed) {
					this.softMenuBar.Dispose();
					this.softMenuBar = null;
				}
			}
		}

		/// <summary>软菜单点击回调</summary>
		private void SoftMenuCallback(Point p, bool isLongDown, string s) {
			// The key's edge follows the configured menu alignment.
			Place place = BaseConfig<Config>.Instance.SoftMenuAlign == Align.Left ? Place.Left : Place.Right;
			switch (s) {
				// Codes "1" to "4" and "13" tell a long press from a tap; the other action codes
				// always take the tap path.
				case "0":
					this.ProcessSoftkey(new Softkey("_Esc", place, null));
					break;
				case "1":
					if (!isLongDown) this.ProcessSoftkey(new Softkey("_Pen", place, null));
					else this.ProcessSoftkeyLongClick(new Softkey("_Pen", place, null));
					break;
				case "2":
					if (!isLongDown) this.ProcessSoftkey(new Softkey("_Marker", place, null));
					else this.ProcessSoftkeyLongClick(new Softkey("_Marker", place, null));
					break;
				case "3":
					if (!isLongDown) this.ProcessSoftkey(new Softkey("_Brush", place, null));
					else this.ProcessSoftkeyLongClick(new Softkey("_Brush", place, null));
					break;
				case "4":
					if (!isLongDown) this.ProcessSoftkey(new Softkey("_Eraser", place, null));
					else this.ProcessSoftkeyLongClick(new Softkey("_Eraser", place, null));
					break;
				case "5":
					this.ProcessSoftkey(new Softkey("_UnDo", place, null));
					break;
				case "6":
					this.ProcessSoftkey(new Softkey("_ReDo", place, null));
					break;
				case "7":
					// Passes the tap point and returns, which skips the CloseMenu call at the end;
					// code "14" does the same.
					this.ProcessSoftkey(new Softkey("Favorites", place, null) { X = p.X, Y = p.Y });
					return;
				case "8":
					this.ProcessSoftkey(new Softkey("_PgUp", place, null));
					break;
				case "9":
					this.ProcessSoftkey(new Softkey("_PgDn", place, null));
					break;
				case "10":
					this.ProcessSoftkey(new Softkey("Internet", place, null));
					break;
				case "11":
					this.ProcessSoftkey(new Softkey("_Tasking", place, null));
					break;
				case "12":
					this.ProcessSoftkey(new Softkey("_Keyboard", place, null));
					break;
				case "13":
					if (!isLongDown) this.ProcessSoftkey(new Softkey("Edit", place, null));
					else this.ProcessSoftkeyLongClick(new Softkey("Edit", place, null));
					break;
				case "14":
					this.ProcessSoftkey(new Softkey("Setting", place, null) { X = p.X, Y = p.Y });
					return;
				case "15":
					// While held, the CloseMenu call at the end is skipped, so the menu stays
					// open.
					this.isHoldSoftMenu = !this.isHoldSoftMenu;
					SoftMenu.Hold(this.isHoldSoftMenu);
					break;
				case "16":
					// Flips the side, saves it, clears the hold and rebuilds the bar on the new
					// edge; since the hold is cleared, the menu is then closed.
					BaseConfig<Config>.Instance.SoftMenuAlign = BaseConfig<Config>.Instance.SoftMenuAlign == Align.Left ? Align.Right : Align.Left;
					BaseConfig<Config>.Instance.Save();
					this.isHoldSoftMenu = false;
					this.ShowSoftMenuBar(true);
					break;
				case "_closed_":
					// Shows the existing bar again.
					this.softMenuBar.Show();
					break;
				default:
					break;
			}
			if (!this.isHoldSoftMenu) SoftMenu.CloseMenu();
		}

		/// <summary>
		/// Sets the form back to hidden whenever it becomes visible, so it lives only as the tray
		/// icon.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) {
			if (this.Visible)
				this.Visible = false;
		}

		/// <summary>
		/// Moves the key's X to the matching screen edge (0 or the screen width) on the shared
		/// Softkey object and picks the left or right click image. A tap-down fades in at the key's
		/// vertical middle, e.g. Y = 100 and Height = 60 give 130. A long-tap-down highlights.
		/// Touch-up fades out, then runs the tap or long-tap action; any other combination does
		/// nothing.
		/// </summary>
		public void ProcessSoftkey(SoftkeyEventArgs e) {
			var s = e.SelectedSoftkey;
			var width = Screen.PrimaryScreen.Bounds.Width;
			var touch = e.Touch;
			var action = e.Gesture;

			ImageKind click = ImageKind.Left;
			if (s.Place == Place.Left) {
				s.X = 0;
				click = ImageKind.Left;
            } else {
				s.X = width;
				click = ImageKind.Right;
			}

			if (touch == TouchKind.Down && action == GestureKind.SingleTap) {
				ClickAnimation.FadeOut();
				ClickAnimation.FadeIn(s.X, s.Y + s.Height / 2, click);
			} else if (touch == TouchKind.Down && action == GestureKind.SingleLongTap) {
				ClickAnimation.Highlight();
			} else if (touch == TouchKind.Up) {
				ClickAnimation.FadeOut();
				if (action == GestureKind.SingleTap) {
					this.ProcessSoftkey(s);
				} else if (action == GestureKind.SingleLongTap) {
					this.ProcessSoftkeyLongClick(s);
				}
			}
		}

		private void exitMenu_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>取得系统浏览器路径</summary>
		private static string GetStandardBrowserPath() {
			// Reads the default value of the HTTP open command, falling back to a per-user URL
			// association key, and returns an empty string on any exception.
			string path = string.Empty;
			RegistryKey key = null;
			try {
				key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);
				if (key == null) {
					key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http", false);
				}
				if (key != null) {
					// Example: "C:\App\b.exe" -- "%1" becomes c:\app\b.exe -- %1, and the
					// substring step below cuts it after the last ".exe" to c:\app\b.exe.
					path = (key.GetValue(null) as string).ToLower().Replace("\"", "");
					if (!path.EndsWith("exe")) {
						path = path.Substring(0, path.LastIndexOf(".exe") + 4);
					}
					key.Close();
				}
			} catch {
				return string.Empty;
			}
			return path;
		}

		/// <summary>
		/// Toggles the check, stores it, shows or disposes the bar to match, then saves.
		/// </summary>
		private void visibleSoftMenuMenu_Click(object sender, EventArgs e) {
			this.visibleSoftMenuMenu.Checked = !this.visibleSoftMenuMenu.Checked;
			BaseConfig<Config>.Instance.ShowSoftMenu = this.visibleSoftMenuMenu.Checked;
			this.ShowSoftMenuBar(BaseConfig<Config>.Instance.ShowSoftMenu);
			BaseConfig<Config>.Instance.Save();
		}

		/// <summary>
		/// Maps the clicked item to 1 to 5 and pushes the value to SoftMenu.Columns. It checks only
		/// the sender's item, then saves. With any other sender the stored value stays as it was,
		/// but all five checks are cleared.
		/// </summary>
		private void columnsMenu_Click(object sender, EventArgs e) {
			if (sender == this.columns1Menu) BaseConfig<Config>.Instance.SoftMenuColumns = 1;
			else if (sender == this.columns2Menu) BaseConfig<Config>.Instance.SoftMenuColumns = 2;
			else if (sender == this.columns3Menu) BaseConfig<Config>.Instance.SoftMenuColumns = 3;
			else if (sender == this.columns4Menu) BaseConfig<Config>.Instance.SoftMenuColumns = 4;
			else if (sender == this.columns5Menu) BaseConfig<Config>.Instance.SoftMenuColumns = 5;
			SoftMenu.Columns = BaseConfig<Config>.Instance.SoftMenuColumns;
			this.columns1Menu.Checked = sender == this.columns1Menu;
			this.columns2Menu.Checked = sender == this.columns2Menu;
			this.columns3Menu.Checked = sender == this.columns3Menu;
			this.columns4Menu.Checked = sender == this.columns4Menu;
			this.columns5Menu.Checked = sender == this.columns5Menu;
			BaseConfig<Config>.Instance.Save();
		}
	}
}
