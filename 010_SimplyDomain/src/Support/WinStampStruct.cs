using System.Runtime.InteropServices;

namespace Simply.Domain.Support
{
	/// <summary>
	/// Simple encapsulation of the date/time info.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct WinStampStruct
	{
		/// <summary>
		/// Pack=1 keeps these fields back to back with no padding, so the native layout is exactly
		/// 8 bytes of integers followed by 22 characters.
		/// </summary>
		public uint date;
		public uint time;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)] 
		public string user;
		/// <summary>
		/// ByValTStr truncates longer strings to fit.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)] 
		public string org;
	}
}
