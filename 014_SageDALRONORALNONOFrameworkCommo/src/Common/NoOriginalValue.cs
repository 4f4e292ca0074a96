namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// Stands for "no original value recorded" in a merge: the one instance equals nothing but
	/// itself, so a comparison with any stored value reports a difference.
	/// </summary>
	public sealed class NoOriginalValue
	{
		public static readonly NoOriginalValue Instance = new NoOriginalValue();

		private NoOriginalValue()
		{
		}
	}
}
