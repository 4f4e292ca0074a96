/*
 * Holds the options for the consolidated income statement report. The constructor builds the date
 * range right away. It sets the range's bounds from GetMaxMinDates and then fills the lists of
 * start and end dates offered to the user. InitAsDefaultTemplate later writes its defaults into
 * that same range, and the title depends on whether the company uses cash accounting.
 */
using System;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	public class ConsdIncomeStatementRptOptionsModel : ConsdFinancialStmtReportOptions
	{
		#region private data members

		private ReportDateRange m_dateRange;

		#endregion

		#region constructor

		public ConsdIncomeStatementRptOptionsModel()
		{
			// The date range must exist before InitAsDefaultTemplate runs, because that method
			// sets StartDate and EndDate on it.
			InitializeDates();
		}

		#endregion

		#region public properties

		public override string ReportOptionsTitle
		{
			get
			{
				if (CompOther.Instance.IsCashAccounting)
					return SimplyLanguage.Instance.GetString("Cash", "CASH_CMPSUB_INCOMESTMT");
				else
					return SimplyLanguage.Instance.GetString("Trial", "CMPSUB_INCOMESTMT");
			}
		}

		public ReportDateRange DateRange
		{
			get { return m_dateRange; }
		}

		#endregion

		#region public methods

		public override void InitAsDefaultTemplate()
		{
			// The base defaults are applied first, so the date assignments below are the final
			// values.
			base.InitAsDefaultTemplate();

			// start date = fiscal start, end date = current session date
			this.DateRange.StartDate = Company.Instance.FiscalStart;
			this.DateRange.EndDate = CompShared.Instance.SessionDate;
		}

		#endregion

		#region protected overriden methods

		protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
		{
			return new ConsdIncomeStatementRptInfo(this);
		}

		protected override int CreateReportTypeID()
		{
			return 389;
		}

		#endregion

		#region private methods

		protected void InitializeDates()
		{
			//create report date objects
			m_dateRange = new ReportDateRange(this);

			DateTime? maxCurrDate = null;
			DateTime? minCurrDate = null;

			// Both values start as null and are filled through the ref parameters, so a bound that
			// is not set stays null.
			GetMaxMinDates(ref maxCurrDate, ref minCurrDate);

            m_dateRange.MinDate = minCurrDate;
			m_dateRange.MaxDate = maxCurrDate;

			// Only the start list gets the fiscal start. Both lists then get the conversion date
			// and the session date.
			FillDateList(m_dateRange.StartDatesList, true);
			FillDateList(m_dateRange.EndDatesList, false);

		}

		//Init the other date collections for other report date objects using the company entity
		protected override void FillDateList(BasicList<DateTime?> dates, bool startDate)
		{
			if (startDate)
			{
				dates.Add(Company.Instance.FiscalStart);
			}
			dates.Add(Company.Instance.ConversionDate);
			dates.Add(CompShared.Instance.SessionDate);

			//DEVNOTE: presumption is DateLatestTrans  only store ISO dates
			if (SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
				dates.Add(CompShared.Instance.DateLatestTrans);
			// In shared mode, the fiscal end is also added.
			if (SimplySystem.Instance.SharedMode)
				dates.Add(Company.Instance.FiscalEnd);
		}

		#endregion

	}
}
