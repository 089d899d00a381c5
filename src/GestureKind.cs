namespace MeltaZa.EbbHotkey {
	/// <summary>手势: a touch is a SingleTap until it has been held 1000 ms</summary>
	public enum GestureKind {
		SingleTap,
		SingleLongTap
	}
}
