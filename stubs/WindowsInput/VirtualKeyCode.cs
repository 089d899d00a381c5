// Stand-in for the InputSimulator library (WindowsInput), which no registry here serves: the
// Windows virtual-key codes of the keys this program sends.
namespace WindowsInput {
	/// <summary>Windows virtual-key codes</summary>
	public enum VirtualKeyCode {
		TAB = 0x09,
		SHIFT = 0x10,
		CONTROL = 0x11,
		MENU = 0x12,
		ESCAPE = 0x1B,
		PRIOR = 0x21,
		NEXT = 0x22,
		VK_B = 0x42,
		VK_D = 0x44,
		VK_E = 0x45,
		VK_M = 0x4D,
		VK_O = 0x4F,
		VK_P = 0x50,
		VK_Y = 0x59,
		VK_Z = 0x5A,
		LWIN = 0x5B
	}
}
