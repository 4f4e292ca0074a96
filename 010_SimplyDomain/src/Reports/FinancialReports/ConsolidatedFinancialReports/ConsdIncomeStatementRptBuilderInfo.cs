/*
 * Registers the consolidated income statement report and supplies its builder. The info class
 * gives the localized export name and title, a fixed report ID and a single consolidated column
 * set. The builder pairs the income statement view and data builders with the consolidated
 * pipeline. It takes its period from the options' date range.
 */
namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	using System;
	using System.Text;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.Simply.Common;
	using Sage.Simply.Domain.Entities;
	using Simply.Domain.Reports.FinancialReports.FinancialStatements;
	using Simply.Framework.Domain.Reports;
	using Simply.Domain.Utility;

	public class ConsdIncomeStatementRptInfo : ReportInfo
	{
		#region Constructor
		public ConsdIncomeStatementRptInfo(ReportOptionsModel option) : base(option)
		{
		}
		#endregion

		#region Localized Properties
		public override string ExportFileName
		{
			get { return SimplyLanguage.Instance.GetString("Expfiles", "COMPCONIS_FILE"); }
		}

		public override string ReportTitle
		{
			get
			{
				string reportTitle;
				// The title key depends on the company's cash-accounting setting, so the same
				// report shows a different heading under each accounting basis.
				if (CompOther.Instance.IsCashAccounting)
					reportTitle = SimplyLanguage.Instance.GetString("Cash", "CASH_CMPSUB_INCOMESTMT");
				else
					reportTitle = SimplyLanguage.Instance.GetString("Trial", "CMPSUB_INCOMESTMT");
				return reportTitle;
			}
		}
		#endregion

		#region Report Info Interface Implementation
		public override int CreateReportID()
		{
			return 389;
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new ConsdIncomeStatementRptBuilder();
		}

		public override IBasicList CreateReportColumnsColl()
		{
			// Only one column set is added; the view builder reads entry 0 of this collection as
			// its column definitions.
			IBasicList reportColumnsColl = new BasicList<ReportColumns>();
			reportColumnsColl.Add(new ConsdFinancialStmtReportColumns());
			return reportColumnsColl;
		}
		#endregion
	}

	public class ConsdIncomeStatementRptBuilder : ConsdFinancialStmtReportBuilder
	{
		#region Override Functions
		protected override FinancialStateViewBuilderBase CreateViewBuilder()
		{
			return new IncomeStatementViewBuilder();
		}

		protected override ConsdFinancialStmtDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil,
																		   int numOfBalances)
		{
			return new ConsdIncomeStatementDataBuilder(reportTypeUtil, numOfBalances);
		}

		protected override ConsdFinancialStmtDataBuilderOptions CreateDataBuilderOptions()
		{
			ConsdIncomeStatementRptOptionsModel options = OptionsModel as ConsdIncomeStatementRptOptionsModel;
			// Unlike the balance reports, both the data window and the drill-down period come from
			// the chosen start and end dates rather than an as-at date, so the figures cover only
			// that period.
			DateTime? beginDt = options.DateRange.StartDate;
			DateTime? endDt = options.DateRange.EndDate;
			int fiscalYear = 1000;
			return new ConsdFinancialStmtDataBuilderOptions(0, fiscalYear, beginDt, endDt);
		}

		protected override bool GetDLDrillDownDates(int column, out DateTime? startDate, out DateTime? endDate, out int fiscalYear)
		{
			ConsdIncomeStatementRptOptionsModel options = OptionsModel as ConsdIncomeStatementRptOptionsModel;
			startDate = options.DateRange.StartDate;
			endDate = options.DateRange.EndDate;
			fiscalYear = 1000;
			return true;
		}
		#endregion
	}
}
