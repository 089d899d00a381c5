namespace MeltaZa.EbbHotkey {
	/// <summary>A finished touch: where it was lifted and its gesture</summary>
	public class TouchGesture {
		/// <summary>初始化 <see cref="TouchGesture"/> 类的新实例</summary>
		public TouchGesture(int x, int y, GestureKind gesture) {
			this.X = x;
			this.Y = y;
			this.Gesture = gesture;
		}

		public int X { get; }
		public int Y { get; }
		public GestureKind Gesture { get; }
	}
}
