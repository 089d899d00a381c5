using System;

namespace MeltaZa.EbbHotkey {
	/// <summary>One touch report: what it is and where, in screen pixels</summary>
	public class TouchEventArgs : EventArgs {
		/// <summary>初始化 <see cref="TouchEventArgs"/> 类的新实例</summary>
		public TouchEventArgs(TouchKind touch, int x, int y) {
			this.Touch = touch;
			this.X = x;
			this.Y = y;
		}

		public TouchKind Touch { get; }
		public int X { get; }
		public int Y { get; }
	}
}
