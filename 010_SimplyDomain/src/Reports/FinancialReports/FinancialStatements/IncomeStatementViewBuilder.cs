namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataViewerFramework.Data;
	using Sage.Simply.DataViewerFramework.Domain.DataViewers;
	using Sage.Simply.Domain.Entities;
	using Simply.Domain.Utility;

	/// <summary>
	/// Shapes how the income statement is displayed. It labels the grand summary as net income and
	/// uses a NetIncomeSummaryTotal to compute it. Its viewer is a FinancialStateDataViewer, which
	/// also receives this builder's report options.
	/// </summary>
	public class IncomeStatementViewBuilder : FinancialStateViewBuilderBase
	{
		#region FinancialStateViewBuilderBase members

		protected override string GrandSummaryLabel
		{
			get { return SimplyLanguage.Instance.GetString("Income", "NETINCOME"); }
		}

		#endregion

		#region FinancialStateViewBuilderBase Methods

		public override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor, bool useTwoColumnsForBalance)
		{
			// The caller's choice of one or two balance columns is passed straight through to the
			// viewer.
			return new FinancialStateDataViewer(data, descriptor, useTwoColumnsForBalance, this.ReportOptions);
		}

		protected override FinancialSummaryTotal GetReportSummaryTotal()
		{
			return new NetIncomeSummaryTotal();
		}

		#endregion
	}
}
