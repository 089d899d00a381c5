/*
 * Tests feed timed Report calls (tick, pressed, x, y) into a Touch and compare the strings logged
 * by its TouchEvent, GestureEvent and softkey callbacks with expected sequences. xUnit builds a
 * new instance per test, so each test starts with an empty log.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace MeltaZa.EbbHotkey.Tests {
	public class TouchTests {
		private readonly Touch touch = new Touch();
		private readonly List<string> calls = new List<string>();
		private readonly Softkey[] softkeys;

		public TouchTests() {
			// Two left keys and one right key; tests read the second key's Y to press inside its
			// band.
			this.softkeys = new[] { this.Key("L0", Place.Left), this.Key("L1", Place.Left), this.Key("R0", Place.Right) };
			this.touch.Softkeys = this.softkeys;
			this.touch.TouchEvent += (s, e) => this.calls.Add(string.Format("{0} {1},{2}", e.Touch, e.X, e.Y));
			this.touch.GestureEvent += (s, e) => this.calls.Add(string.Format("gesture {0} {1},{2} {3}", e.TickTime, e.TouchGesture.X, e.TouchGesture.Y, e.TouchGesture.Gesture));
		}

		private Softkey Key(string name, Place place) {
			return new Softkey(name, place, e => this.calls.Add(string.Format("{0} {1} {2}", e.SelectedSoftkey.Name, e.Touch, e.Gesture)));
		}

		[Fact]
		public void ReportsBecomeDownMoveUpAndAGestureOnUp() {
			// A release with no prior press is expected to log nothing.
			this.touch.Report(0, false, 5, 5);
			this.touch.Report(10, true, 5, 5);
			this.touch.Report(20, true, 6, 7);
			this.touch.Report(30, false, 8, 9);
			Assert.Equal(new[] { "Down 5,5", "Move 6,7", "Up 8,9", "gesture 30 8,9 SingleTap" }, this.calls);
		}

		[Fact]
		public void TouchOnAnEdgeBandSelectsItsKey() {
			int width = Screen.PrimaryScreen.Bounds.Width;
			int y = this.softkeys[1].Y;
			this.touch.Report(0, true, 0, y);
			this.touch.Report(100, false, 0, 0);
			this.touch.Report(200, true, width - 1, y);
			this.touch.Report(300, false, 0, 0);
			// The expected list has no third pair, so a press at x = 1 selects no key.
			this.touch.Report(400, true, 1, y);
			this.touch.Report(500, false, 0, y);
			// The filter keeps only softkey callback lines.
			Assert.Equal(new[] { "L1 Down SingleTap", "L1 Up SingleTap", "R0 Down SingleTap", "R0 Up SingleTap" }, this.calls.FindAll(c => c.Contains("Tap") && !c.StartsWith("gesture")));
		}

		[Fact]
		public void TouchHeldASecondBecomesALongTap() {
			this.touch.Report(0, true, 0, 0);
			// At 999 ms the hold is still short; 1000 ms reaches the long-tap threshold.
			this.touch.Report(999, true, 0, 0);
			Assert.DoesNotContain("L0 Down SingleLongTap", this.calls);
			this.touch.Report(1000, true, 0, 0);
			this.touch.Report(1500, false, 0, 0);
			Assert.Equal(new[] { "L0 Down SingleLongTap", "gesture 1500 0,0 SingleLongTap", "L0 Up SingleLongTap" }, this.calls.FindAll(c => c.Contains("Long")));
		}
	}
}
