/*
 * Drives one shared MainForm through its softkey handler and reads the results. Keystrokes are
 * captured from standard output, menus are pulled from private fields by reflection, and started
 * programs are detected by the marker files their scripts create. The Favorites and Internet tests
 * write shell scripts made executable with chmod. The Internet test also writes an HTTP open
 * command into the registry's ClassesRoot and removes the whole HTTP key afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MeltaZa.EbbHotkey.Tests {
	public class MainFormTests {
		private static readonly MainForm Form = new MainForm();
		private static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Favorites");

		private static T Field<T>(object o, string name) {
			// A name with no matching non-public instance field makes GetField return null, and
			// this line then throws.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>What the key's touch sends, as the stand-in for InputSimulator writes it</summary>
		private static string Press(string name, TouchKind touch, GestureKind gesture) {
			// InputSimulator writes each keystroke as a line on standard output, so swapping
			// Console.Out captures it; the finally restores the console even when the handler
			// throws.
			TextWriter console = Console.Out;
			var output = new StringWriter();
			Console.SetOut(output);
			try {
				Form.ProcessSoftkey(new SoftkeyEventArgs(new Softkey(name, Place.Left, null) { Y = 100 }, touch, gesture));
			} finally {
				Console.SetOut(console);
			}
			return output.ToString().Trim();
		}

		/// <summary>Writes an executable script that makes <paramref name="marker"/> when run</summary>
		private static string Script(string path, string marker) {
			// Deleting the marker first keeps one left from an earlier run from passing WaitFor.
			File.Delete(marker);
			File.WriteAllText(path, "#!/bin/sh\ntouch " + marker + "\n");
			Process.Start("chmod", "+x " + path).WaitForExit();
			return path;
		}

		private static void WaitFor(string marker) {
			// Polls up to 50 times at 100 ms each, about five seconds.
			for (int i = 0; i < 50 && !File.Exists(marker); i++)
				Thread.Sleep(100);
			Assert.True(File.Exists(marker));
		}

		[Fact]
		public void StartsLikeProgramWithTheTouchFrameAndItsKeys() {
			var form = new MainForm();
			Assert.False(form.IsDisposed);
			Assert.Equal(30, Touch.Instance.Softkeys.Length);
		}

		[Fact]
		public void TapSendsTheKey() {
			Assert.Equal("keys: ESCAPE", Press("Esc", TouchKind.Up, GestureKind.SingleTap));
			Assert.Equal("keys: CONTROL+VK_Z", Press("_UnDo", TouchKind.Up, GestureKind.SingleTap));
		}

		[Fact]
		public void LongClickAddsShiftToToolsOnly() {
			Assert.Equal("keys: CONTROL+MENU+SHIFT+VK_P", Press("Pen", TouchKind.Up, GestureKind.SingleLongTap));
			// Keyboard is not a drawing tool, so its long click falls back to the plain click's
			// keystroke without SHIFT.
			Assert.Equal("keys: LWIN+CONTROL+VK_O", Press("Keyboard", TouchKind.Up, GestureKind.SingleLongTap));
		}

		[Fact]
		public void DownActsOnNothing() {
			Assert.Equal("", Press("Esc", TouchKind.Down, GestureKind.SingleTap));
			Assert.Equal("", Press("Pen", TouchKind.Down, GestureKind.SingleLongTap));
		}

		[Fact]
		public void SettingShowsTheTrayMenu() {
			Press("Setting", TouchKind.Up, GestureKind.SingleTap);
			var menu = Field<ContextMenuStrip>(Form, "notifyMenu");
			Assert.True(menu.Visible);
			menu.Close();
		}

		[Fact]
		public void FavoritesListsTheFolderAndStartsTheClickedFile() {
			if (Directory.Exists(Folder))
				Directory.Delete(Folder, true);
			Press("Favorites", TouchKind.Up, GestureKind.SingleTap);
			// With the folder gone, ShowFavorites returns before it creates the menu, so the field
			// stays null.
			Assert.Null(Field<ContextMenuStrip>(Form, "favoritesMenu"));

			Directory.CreateDirectory(Folder);
			string marker = Path.Combine(Folder, "started");
			Script(Path.Combine(Folder, "b.sh"), marker + ".b");
			Script(Path.Combine(Folder, "a.sh"), marker);
			Press("Favorites", TouchKind.Up, GestureKind.SingleTap);
			var menu = Field<ContextMenuStrip>(Form, "favoritesMenu");
			Assert.True(menu.Visible);
			// Files are sorted ignoring case and listed without their extension, so a.sh comes
			// first as "a" even though b.sh was written first.
			Assert.Equal(new[] { "a", "b" }, new[] { menu.Items[0].Text, menu.Items[1].Text });
			menu.Items[0].PerformClick();
			WaitFor(marker);
			Assert.False(File.Exists(marker + ".b"));
			menu.Close();
		}

		[Fact]
		public void InternetStartsTheBrowserRegisteredForHttp() {
			string marker = Path.Combine(Path.GetTempPath(), "ebbhotkey-browser-started");
			string browser = Script(Path.Combine(Path.GetTempPath(), "ebbhotkey-browser.exe"), marker);
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"HTTP\shell\open\command"))
				key.SetValue(null, "\"" + browser + "\" \"%1\"");
			try {
				Press("Internet", TouchKind.Up, GestureKind.SingleTap);
				WaitFor(marker);
			} finally {
				Registry.ClassesRoot.DeleteSubKeyTree("HTTP");
			}
		}
	}
}
