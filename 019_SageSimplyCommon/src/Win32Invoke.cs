// The Windows API calls the code makes through Win32Invoke. On Linux there is no Windows profile
// (win.ini), so a profile read finds no key and gives the default, as the Windows call does for a
// missing key; a key-state read asks the form library which modifier keys are held.
namespace Sage.Simply.Common
{
	using System.Text;

	public static class Win32Invoke
	{
		/// <summary>Reads key from section of the Windows profile into returned (at most size-1 chars); returns the length copied.</summary>
		public static int GetProfileString(string section, string key, string defaultValue, StringBuilder returned, int size)
		{
			string value = defaultValue ?? string.Empty;
			if (value.Length > size - 1)
			{
				value = value.Substring(0, System.Math.Max(0, size - 1));
			}
			returned.Clear();
			returned.Append(value);
			return value.Length;
		}

		/// <summary>
		/// The state of a key: the high bit (KeyState.KeyPressed_Mask) is set while it is held.
		/// Windows' own key-state call is not on Linux; the modifier keys the code asks about are
		/// read from the form library's current modifier state instead.
		/// </summary>
		public static short GetKeyState(int virtualKey)
		{
			System.Windows.Forms.Keys held = System.Windows.Forms.Control.ModifierKeys;
			System.Windows.Forms.Keys wanted;
			switch ((VirtualKeyStates)virtualKey)
			{
				case VirtualKeyStates.VK_SHIFT: wanted = System.Windows.Forms.Keys.Shift; break;
				case VirtualKeyStates.VK_CONTROL: wanted = System.Windows.Forms.Keys.Control; break;
				default: return 0;
			}
			return (held & wanted) == wanted ? unchecked((short)KeyState.KeyPressed_Mask) : (short)0;
		}
	}

	/// <summary>The Windows virtual-key codes the code asks GetKeyState about.</summary>
	public enum VirtualKeyStates
	{
		VK_SHIFT = 0x10,
		VK_CONTROL = 0x11
	}

	/// <summary>The bits of a GetKeyState result.</summary>
	public enum KeyState
	{
		KeyPressed_Mask = 0x8000
	}
}
