using System;

namespace MeltaZa.EbbHotkey {
	/// <summary>The touch frame's device could not be created</summary>
	public class TouchException : Exception {
		/// <summary>初始化 <see cref="TouchException"/> 类的新实例</summary>
		public TouchException(string message, Exception innerException) : base(message, innerException) {
		}
	}
}
