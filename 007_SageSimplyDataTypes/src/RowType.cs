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
		// The names the SDK's font settings use for the same rows.
		RptHeader = CompanyNameRow,
		RptTitle = TitleRow,
		PgHeadCaption = ColumnHeaderRow,
		Normal = DetailRow,
		SectionHeader = LabelRow,
		SectionTotal = TotalRow,
		RptFooter = FooterRow,
	}
}
