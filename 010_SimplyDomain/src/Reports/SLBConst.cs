namespace Simply.Domain.Reports
{
	/// <summary>
	/// Names of the string resource files the report models read. Each constant is the name the
	/// resource lookup takes.
	/// </summary>
	public static class SLBConst
	{
		public const string Bookrep = "Bookrep";
		public const string Misc = "Misc";
		public const string PurOrder = "Purorder";
		public const string RptOptions = "rpt_options";
		public const string SalOrder = "Salorder";
		public const string TimeRep = "TimeRep";
	}

	/// <summary>
	/// Report type IDs of the pending orders by item reports (ReportTypeIDs).
	/// </summary>
	public enum ReportId
	{
		PendPoByItm = ReportTypeIDs.PendPurOrderByInvItem,
		PendSoByItm = ReportTypeIDs.PendSalOrderByInvItem
	}
}
