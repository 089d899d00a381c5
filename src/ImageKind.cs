namespace MeltaZa.EbbHotkey {
	/// <summary>点击动画的形状: a half-disc against the left or the right edge</summary>
	public enum ImageKind {
		Left,
		Right
	}
}
