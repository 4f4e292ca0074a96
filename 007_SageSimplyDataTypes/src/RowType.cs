namespace Sage.Simply.DataTypes
{
	public enum RowType
	{
		/// <summary>
		/// Explicit values follow the order of row kinds, 0 to 7.
		/// </summary>
		CompanyNameRow = 0,
		TitleRow = 1,
		ColumnHeaderRow = 2,
		DetailRow = 3,
		LabelRow = 4,
		TotalRow = 5,
		FooterRow = 6,
		PageBreakRow = 7,
	}
}
