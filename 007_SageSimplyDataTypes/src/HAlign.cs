namespace Sage.Simply.DataTypes
{
	public enum HAlign
	{
		/// <summary>
		/// Default is -1 so it stays apart from the real alignments 0 to 2.
		/// </summary>
		Default = -1,
		Left = 0,
		Center = 1,
		Right = 2,
		// The SDK's name for the default alignment.
		Automatic = Default
	}
}
