namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
	using System;
	using System.Collections.Generic;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.Simply.Common;
	using Sage.Simply.DataTypes;
	using Sage.Simply.Domain.Entities;
	using Simply.Domain.Reports.FinancialReports.FinancialStatements;
	using Simply.Domain.Reports.FinancialReports.StatementCashFlowReport;
	using Simply.Domain.Reports.JourEntriesReports;
	using Simply.Framework.Domain.Reports;
	using Simply.Domain.Reports.Support;
	using Simply.Domain.Utility;

	[Serializable]
	public class DrillDownToGLReport : DrillDownToGLAcctReport
	{
		private int m_acctInternId;
		private DateTime? m_start = null;
		private DateTime? m_end = null;
		/// <summary>
		/// The fiscal year defaults to 1000, the current period's fiscal year, when a constructor
		/// gives none.
		/// </summary>
		private int m_year = 1000;

		private bool m_setDeptsInfo;
		private IBasicList m_depts;
		private bool m_showDepts;
		private bool m_includeNoneDept;
		private bool m_includeOtherDept;

		/// <summary>
		/// Only the account-number constructor sets this; every other constructor leaves it at 0.
		/// </summary>
		private int m_showForeign;

		/// <summary>
		/// Drill from key reports.
		/// </summary>
		/// <param name="AcctInternId">internel acct number in a list</param>
		/// <param name="start">start date of the report uses the old date range format</param>
		/// <param name="end">end date</param>
		public DrillDownToGLReport(int AcctInternId, DateTime? start, DateTime? end)
		{
			m_acctInternId = AcctInternId;
			m_start = start;
			m_end = end;
		}

		/// <summary>
		/// Drill from key reports with the new date range format
		/// </summary>
		/// <param name="AcctInternId">internel acct number in a list</param>
		/// <param name="start">start date of the report uses the old date range format</param>
		/// <param name="end">end date</param>
		/// <param name="fiscYear">for a specified period fiscal year (if it's not last period), values: 1000: current period fiscal; 1001: last fiscal year; 1002: History</param>
		public DrillDownToGLReport(int AcctInternId, DateTime? start, DateTime? end, int fiscYear) : this(AcctInternId, start, end)
		{
			m_year = fiscYear;
		}

		/// <summary>
		/// This takes an account number, not an internal ID, and looks up the ID for the given
		/// fiscal year. If no match is found, the ID stays 0.
		/// </summary>
		public DrillDownToGLReport(int acctNumber, DateTime? start, DateTime? end, int fiscYear, int showForeign)
		{
			m_start = start;
			m_end = end;
			m_year = fiscYear;
			m_showForeign = showForeign;

			int id = 0;
			AcctNum acctNum = new AcctNum(acctNumber);

			// Years 1000 and 1001 use the live account list. Any other year searches the history
			// list loaded for that year.
			if (fiscYear == 1000 || fiscYear == 1001)
				AccountListRecMgr.Instance.FindAcctIdByAcctNum(acctNum, ref id);
			else
			{
				AcctListRecList acctListRecList = new AcctListRecList();
				acctListRecList.LoadHist(fiscYear);
				
				// The loop does not stop at the first match, so if two accounts match, the last
				// one wins.
				foreach(AcctListRec al in acctListRecList)
					if (al.AcctNum.EqualsNumAsID(acctNum))
						id = al.ID;
			}

			m_acctInternId = id;
		}

		/// <summary>
		/// Drill from key reports with the new date range format and including department info
		/// </summary>
		/// <param name="start">start date of the report uses the old date range format</param>
		/// <param name="end">end date</param>
		/// <param name="fiscYear">for a specified period fiscal year (if it's not last period), values: 1000: current period fiscal; 1001: last fiscal year; 1002: History</param>
		public DrillDownToGLReport(int AcctInternId, DateTime? start, DateTime? end, int fiscYear, bool showDepts, IBasicList depts,
			bool includeNoneDept, bool includeOtherDept) : this(AcctInternId, start, end, fiscYear)
		{
			m_setDeptsInfo = true;
			m_showDepts = showDepts;
			m_depts = depts;
			m_includeNoneDept = includeNoneDept;
			m_includeOtherDept = includeOtherDept;
		}

		#region DrillDown Override Functions
		public override bool CanAccess()
		{
			// Access to the primary book is required before the base checks run.
			if (!CheckReportAccess(SIMPLY_BOOK_ID.PRIMARY, false, true))
				return false;
			return base.CanAccess();
		}

		public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
		{
			GeneralLedgerOptionsModel to = drillTo as GeneralLedgerOptionsModel;

			to.DateRange.FiscalYear = m_year;
			// The target report is narrowed to exactly the one drilled account.
			to.AccountList.Clear();
			to.AccountList.Add(m_acctInternId);

			// Dates are copied when drilling from journal entry, financial statement or cash flow
			// reports, or when both dates are set. Otherwise the target keeps its own default
			// range.
			if (drillFrom is JourEntriesReportOptions || drillFrom is FinancialStateReportOptionsModelBase ||
				drillFrom is StatementCashFlowReportOptionsBase || 
				(m_start != null && m_end != null)) /* only set when the date range has been changed */
			{
				to.DateRange.StartDate = m_start;
				to.DateRange.EndDate = m_end;
			}

			// Department settings are applied only through the department constructor. When
			// departments are hidden, the existing department selection is left unchanged.
			if(m_setDeptsInfo)
			{
				to.ShowDepartments = m_showDepts;
				if(m_showDepts)
				{
					to.SelectDepts.SelectedItemIdList.Clear();
					to.SelectDepts.SelectedItemIdList.AddRange(m_depts);
					to.SelectDepts.IncludeNoDepts = m_includeNoneDept;
					to.SelectDepts.IncludeOtherDepts = m_includeOtherDept;	
				} 
			}
		}

		protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
		{
			return new GeneralLedgerOptionsModel();
		}
		#endregion
	}
}
