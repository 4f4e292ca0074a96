namespace Sage.Simply.DataViewerFramework.Domain
{
	public enum CellUnderline
	{
		/// <summary>
		/// Zero is the default value, so unset fields mean no underline.
		/// </summary>
		None = 0,
		Single = 1,
		Double = 2,
		// The names the report viewers use for the same underlines.
		SingleUnderline = Single,
		Thin = Single,
		DoubleUnderline = Double
	};
}
