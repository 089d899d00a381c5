using System;

namespace MeltaZa.EbbHotkey {
	/// <summary>A gesture, raised when its touch is lifted</summary>
	public class GestureEventArgs : EventArgs {
		/// <summary>初始化 <see cref="GestureEventArgs"/> 类的新实例</summary>
		public GestureEventArgs(int tickTime, TouchGesture touchGesture) {
			this.TickTime = tickTime;
			this.TouchGesture = touchGesture;
		}

		/// <summary>Environment.TickCount when the lift was read</summary>
		public int TickTime { get; }
		public TouchGesture TouchGesture { get; }
	}
}
