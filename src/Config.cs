namespace MeltaZa.EbbHotkey {
	/// <summary>程序设置, saved as Config.xml beside the program</summary>
	public class Config : BaseConfig<Config> {
		/// <summary>软菜单列数</summary>
		public int SoftMenuColumns { get; set; } = 1;
		/// <summary>是否显示软菜单</summary>
		public bool ShowSoftMenu { get; set; } = false;
		/// <summary>软菜单所在的屏幕边</summary>
		public Align SoftMenuAlign { get; set; } = Align.Left;
	}
}
