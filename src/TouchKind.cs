/*
 * Kind of one touch report, as Touch.Report derives it.
 */
namespace MeltaZa.EbbHotkey {
	/// <summary>触摸动作</summary>
	public enum TouchKind {
		Down,
		Move,
		Up
	}
}
