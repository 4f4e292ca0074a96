/*
 * Specializes the statement view for a balance sheet. It labels the grand summary with the
 * liabilities-and-equity text and builds a viewer that also receives the report options. It also
 * returns a summary total, which CreateDescriptor ties to the group summaries.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using Sage.Simply.DataViewerFramework.Data;
	using Sage.Simply.DataViewerFramework.Domain.DataViewers;
	using Simply.Domain.Utility;

	public class BalanceSheetViewBuilder : FinancialStateViewBuilderBase
	{
		protected override string GrandSummaryLabel
		{
			get { return SimplyLanguage.Instance.GetString("Balance", "LIAANDEQU"); }
		}

		public override ReportDataViewer CreateReportDataViewerInstance(RawData data, 
			TabularDescriptor descriptor, bool useTwoColumnsForBalance)
		{
			return new BalanceSheetDataViewer(data, descriptor, useTwoColumnsForBalance, ReportOptions);
		}

		protected override FinancialSummaryTotal GetReportSummaryTotal()
		{
			return new LiabilitiesEquitiesSummaryTotal();
		}

	}
}
