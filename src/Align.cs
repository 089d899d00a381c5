/*
 * Picks the screen edge where SoftMenu and SoftMenuBar sit.
 */
namespace MeltaZa.EbbHotkey {
	/// <summary>软菜单所在的屏幕边</summary>
	public enum Align {
		Left,
		Right
	}
}
