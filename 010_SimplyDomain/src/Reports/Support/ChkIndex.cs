namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Check box indexes in the report options (ReportOptionsData.Get/SetCheckBoxOption). None (0)
	/// means a selection has no include-inactive check box.
	/// </summary>
	public enum ChkIndex
	{
		None = 0,
		EmpSelectIncludeInactive = 1,
		ShowIncInactiveInvts = 1,
		// Check box 2 is the employee reports' IncludeHistDiff.
		EmpOnlyInUse = 3
	}
}
