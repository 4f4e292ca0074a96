namespace Sage.Simply.Common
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
		public const string VerticalRpt = "VerticalRpt";
	}

	/// <summary>
	/// Report IDs the report presets and options name (the ids of the report centre, ReportItem,
	/// and of ReportTypeIDs).
	/// </summary>
	public enum ReportId
	{
		// time and billing by employee, summary and detail (TBBillingCustOptions: 292/335 by customer)
		TbEmpSum = 293,
		TbEmpDet = 336,
		// pending purchase/sales orders by inventory item, summary and detail
		PendPoByItm = 366,
		PendPoByItmDetail = 367,
		PendSoByItm = 368,
		PendSoByItmDetail = 369,
		// customer analysis (CustAnalysisDiff)
		SaleAnalysisByCust = 364,
		// the two-period comparative income statement (IncomeStatementReportOptionsModel)
		ComparativeIS = 417
	}
}
