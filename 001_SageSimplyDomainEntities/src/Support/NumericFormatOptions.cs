namespace Sage.Simply.Domain.Entities.Support
{
	/// <summary>
	/// The ctrl flags SimplyFormat.FormatFloat takes, by name: NONE (SimplyFormat.NODELIM) formats the plain number.
	/// </summary>
	public enum NumericFormatOptions : uint
	{
		NONE = 0
	}
}
