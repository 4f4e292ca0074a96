namespace Sage.Simply.Common
{
	/// <summary>
	/// MiscDll's number helpers called on the number itself.
	/// </summary>
	public static class MiscDllExtensions
	{
		/// <summary>
		/// The number cut (not rounded) to the given decimal places: MiscDll.DiscardDecs.
		/// </summary>
		public static double DiscardDecs(this double number, int decimals)
		{
			return MiscDll.DiscardDecs(number, (short)decimals);
		}
	}
}
