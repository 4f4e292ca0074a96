namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Positions of report options flags in ReportOptionsData.CheckOptions that the report
	/// framework reads by name (positions the report families do not use).
	/// </summary>
	public enum CheckBox
	{
		CB_PAGE_FOOTER = 135,
		CB_REPORT_FOOTER = 136,
	}
}
