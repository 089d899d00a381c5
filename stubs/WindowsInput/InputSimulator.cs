// Stand-in for the InputSimulator library (WindowsInput), which no registry here serves. There is
// no SendInput on this machine, so each keystroke is written to standard output as one line,
// modifiers first: "keys: CONTROL+MENU+SHIFT+VK_P".
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsInput {
	/// <summary>Sends keystrokes</summary>
	public static class InputSimulator {
		/// <summary>Presses and releases one key</summary>
		public static void SimulateKeyPress(VirtualKeyCode keyCode) {
			SimulateModifiedKeyStroke(new VirtualKeyCode[0], keyCode);
		}

		/// <summary>Presses a key while one modifier is held</summary>
		public static void SimulateModifiedKeyStroke(VirtualKeyCode modifierKeyCode, VirtualKeyCode keyCode) {
			SimulateModifiedKeyStroke(new[] { modifierKeyCode }, keyCode);
		}

		/// <summary>Presses a key while the modifiers are held</summary>
		public static void SimulateModifiedKeyStroke(IEnumerable<VirtualKeyCode> modifierKeyCodes, VirtualKeyCode keyCode) {
			Console.WriteLine("keys: " + string.Join("+", modifierKeyCodes.Concat(new[] { keyCode })));
		}
	}
}
