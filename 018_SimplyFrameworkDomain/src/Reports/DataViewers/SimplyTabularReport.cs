namespace Simply.Framework.Domain.Reports.DataViewers
{
	/// <summary>
	/// The stages of building a tabular report, as the progress callback numbers them: the data
	/// (0), the page setup (1 and 2), then the formatting of the rows.
	/// </summary>
	public static class SimplyTabularReport
	{
		public enum REPORTPROGRESSTASKS
		{
			BUILDDATA = 0,
			PAGESETUP = 1,
			PAGESETUPDONE = 2,
			FORMATROWS = 3,
		}
	}
}
