// Stand-in for the touch frame's driver, which this machine doesn't have. It reads the reports
// from standard input, one a line, "TIP X Y" in screen pixels (TIP 1 while touching, 0 on lift);
// a line that isn't three integers is skipped, and the end of input is the device gone.
using System;

namespace MeltaZa.EbbHotkey {
	/// <summary>The touch frame's device, read from standard input</summary>
	public class TouchDevice {
		private volatile bool isEnded;

		/// <summary>Opens the device; false once it is gone</summary>
		public bool Open() {
			return !this.isEnded;
		}

		/// <summary>Blocks until the next report; false when the device is gone</summary>
		public bool Read(out bool tip, out int x, out int y) {
			string line;
			while ((line = Console.In.ReadLine()) != null) {
				string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				int t;
				if (parts.Length == 3 && int.TryParse(parts[0], out t) && int.TryParse(parts[1], out x) && int.TryParse(parts[2], out y)) {
					tip = t != 0;
					return true;
				}
			}
			this.isEnded = true;
			tip = false;
			x = y = 0;
			return false;
		}
	}
}
