/*
 * Carries a touch on a softkey to that key's callback: the key, Down or Up, and the gesture so
 * far.
 */
using System;

namespace MeltaZa.EbbHotkey {
	/// <summary>A touch on a softkey</summary>
	public class SoftkeyEventArgs : EventArgs {
		/// <summary>初始化 <see cref="SoftkeyEventArgs"/> 类的新实例</summary>
		public SoftkeyEventArgs(Softkey selectedSoftkey, TouchKind touch, GestureKind gesture) {
			this.SelectedSoftkey = selectedSoftkey;
			this.Touch = touch;
			this.Gesture = gesture;
		}

		public Softkey SelectedSoftkey { get; }
		public TouchKind Touch { get; }
		/// <summary>
		/// A held touch brings Down twice: first with SingleTap, then with SingleLongTap on the
		/// first report at least 1000 ms later.
		/// </summary>
		public GestureKind Gesture { get; }
	}
}
