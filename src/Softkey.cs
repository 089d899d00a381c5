using System;

namespace MeltaZa.EbbHotkey {
	/// <summary>软按键: a band of the screen's left or right edge that acts as a hotkey</summary>
	public class Softkey {
		/// <summary>初始化 <see cref="Softkey"/> 类的新实例</summary>
		public Softkey(string name, Place place, Action<SoftkeyEventArgs> callback) {
			this.Name = name;
			this.Place = place;
			this.Callback = callback;
		}

		public string Name { get; }
		public Place Place { get; }
		/// <summary>Called with each touch on the key</summary>
		public Action<SoftkeyEventArgs> Callback { get; }
		public int X { get; set; }
		public int Y { get; set; }
		public int Height { get; set; }
	}
}
