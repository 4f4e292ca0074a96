using System.Diagnostics;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// Checks of conditions that must hold. A failed check is reported (in a debug build) and the
	/// code goes on.
	/// </summary>
	public static class Invariant
	{
		public static void Assert(bool condition, string message)
		{
			Debug.Assert(condition, message);
		}
	}
}
