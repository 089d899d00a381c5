using System.Drawing;
using System.Resources;

namespace MeltaZa.EbbHotkey.Properties {
	/// <summary>The program's bitmaps, from Resources.resx</summary>
	internal static class Resources {
		private static readonly ResourceManager ResourceManager = new ResourceManager("MeltaZa.EbbHotkey.Properties.Resources", typeof(Resources).Assembly);

		/// <summary>The left soft menu's icon strip</summary>
		internal static Bitmap Hotkey_Left_28P {
			get { return (Bitmap)ResourceManager.GetObject("Hotkey_Left_28P"); }
		}

		/// <summary>The right soft menu's icon strip</summary>
		internal static Bitmap Hotkey_Right_28P {
			get { return (Bitmap)ResourceManager.GetObject("Hotkey_Right_28P"); }
		}
	}
}
