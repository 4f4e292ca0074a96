// The Windows API calls the code makes through Win32Invoke. On Linux there is no Windows profile
// (win.ini), so a profile read finds no key and gives the default, as the Windows call does for a
// missing key.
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
	}
}
