using System;
using System.Threading;
using System.Windows.Forms;

namespace MeltaZa.EbbHotkey {
	/// <summary>
	/// 触摸屏: reads the touch frame's reports on a thread of its own and raises them, and the
	/// softkeys they touch, on the thread that made it.
	/// </summary>
	public class Touch {
		/// <summary>Time a touch is held before it is a SingleLongTap</summary>
		private const int LongTapTime = 1000;

		private static Touch instance;

		private readonly TouchDevice device;
		private readonly SynchronizationContext context;
		private Softkey[] softkeys = new Softkey[0];
		private volatile bool isOpen;
		private bool isTip;
		private int downTime;
		private GestureKind gesture;
		private Softkey selectedSoftkey;

		/// <summary>Each touch report</summary>
		public event EventHandler<TouchEventArgs> TouchEvent;
		/// <summary>Each touch's gesture, when it is lifted</summary>
		public event EventHandler<GestureEventArgs> GestureEvent;

		internal Touch() {
			this.context = SynchronizationContext.Current ?? new SynchronizationContext();
			try {
				this.device = new TouchDevice();
			} catch (Exception ex) {
				throw new TouchException(ex.Message, ex);
			}
			this.Open();
		}

		/// <summary>The touch frame, created and opened on first use</summary>
		/// <exception cref="TouchException">The device can't be created</exception>
		public static Touch Instance {
			get {
				if (instance == null)
					instance = new Touch();
				return instance;
			}
		}

		/// <summary>Whether the device is open and being read</summary>
		public bool IsOpen {
			get { return this.isOpen; }
		}

		/// <summary>
		/// The softkeys: each edge's keys are laid out, in array order, in equal bands over the
		/// primary screen's height.
		/// </summary>
		public Softkey[] Softkeys {
			get { return this.softkeys; }
			set {
				this.softkeys = value;
				int height = Screen.PrimaryScreen.Bounds.Height;
				foreach (Place place in new[] { Place.Left, Place.Right }) {
					Softkey[] keys = Array.FindAll(value, k => k.Place == place);
					for (int i = 0; i < keys.Length; i++) {
						keys[i].Height = height / keys.Length;
						keys[i].Y = i * keys[i].Height;
					}
				}
			}
		}

		/// <summary>Opens a closed device and starts reading it; an absent device stays closed</summary>
		public void Open() {
			if (this.isOpen || !this.device.Open())
				return;
			this.isOpen = true;
			new Thread(this.Read) { IsBackground = true }.Start();
		}

		private void Read() {
			for (;;) {
				bool tip;
				int x, y;
				if (!this.device.Read(out tip, out x, out y))
					break;
				int time = Environment.TickCount;
				this.context.Post(state => this.Report(time, tip, x, y), null);
			}
			this.isOpen = false;
		}

		/// <summary>
		/// Handles one report read at <paramref name="time"/>: tip on after off is a Down, on after
		/// on a Move, off after on an Up.
		/// </summary>
		internal void Report(int time, bool tip, int x, int y) {
			if (!tip && !this.isTip)
				return;
			TouchKind kind = !this.isTip ? TouchKind.Down : tip ? TouchKind.Move : TouchKind.Up;
			this.isTip = tip;

			if (kind == TouchKind.Down) {
				this.downTime = time;
				this.gesture = GestureKind.SingleTap;
				this.selectedSoftkey = this.FindSoftkey(x, y);
			} else if (this.gesture == GestureKind.SingleTap && time - this.downTime >= LongTapTime) {
				this.gesture = GestureKind.SingleLongTap;
				this.Notify(TouchKind.Down);
			}

			this.TouchEvent?.Invoke(this, new TouchEventArgs(kind, x, y));
			if (kind == TouchKind.Down) {
				this.Notify(TouchKind.Down);
			} else if (kind == TouchKind.Up) {
				this.GestureEvent?.Invoke(this, new GestureEventArgs(time, new TouchGesture(x, y, this.gesture)));
				this.Notify(TouchKind.Up);
				this.selectedSoftkey = null;
			}
		}

		/// <summary>The key under a touch on the outermost pixel column of either edge, or null</summary>
		private Softkey FindSoftkey(int x, int y) {
			int width = Screen.PrimaryScreen.Bounds.Width;
			if (x != 0 && x != width - 1)
				return null;
			Place place = x == 0 ? Place.Left : Place.Right;
			return Array.Find(this.softkeys, k => k.Place == place && y >= k.Y && y < k.Y + k.Height);
		}

		private void Notify(TouchKind touch) {
			if (this.selectedSoftkey != null)
				this.selectedSoftkey.Callback(new SoftkeyEventArgs(this.selectedSoftkey, touch, this.gesture));
		}
	}
}
