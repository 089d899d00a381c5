/*
 * Picks the screen edge that holds a Softkey's band.
 */
namespace MeltaZa.EbbHotkey {
	/// <summary>软按键所在的屏幕边</summary>
	public enum Place {
		Left,
		Right
	}
}
