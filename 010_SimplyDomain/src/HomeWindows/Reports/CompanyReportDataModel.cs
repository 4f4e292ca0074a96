/*
 * Builds the company-level report list by rebuilding AvailableReports from a fixed sequence of
 * ReportSecurityUtil flag checks. Each flag that reads true appends one or two ReportItem entries,
 * each built from a number. The final list is the subset of those numbers whose flags are on, in
 * the order the checks are written. The constructor does nothing, so the list is only filled when
 * UpdateAvailableReportList is called.
 */
using Simply.Framework.Domain;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.WebService;
using Simply.Domain.Reports;

namespace Simply.Domain.HomeWindows.Reports
{
	public class CompanyReportDataModel : ReportDataModel
	{
		public CompanyReportDataModel()
		{

		}

		/// <summary>
		/// Every flag is read at call time, so calling this again after the flags change gives a
		/// fresh list; with every flag false the list ends up empty.
		/// </summary>
		public override void UpdateAvailableReportList()
		{
			// Clearing first keeps repeated calls from stacking duplicate entries onto the
			// previous list.
			AvailableReports.ListCollection.Clear();

			if (ReportSecurityUtil.BalanceSheetMenuItemEnabled)
			{
				// For example, if only this flag and TrialBalanceMenuItemEnabled are true, the
				// list becomes 240, 416, 242, 420 in that order.
				AvailableReports.AddOneItem(new ReportItem(240)); //Class

				AvailableReports.AddOneItem(new ReportItem(416)); //Per Month
			}

			if (ReportSecurityUtil.MPBSEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(297)); //Multi Period
			}

			if (ReportSecurityUtil.DeptBSEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(391)); //Dept Balance Sheet
			}

			if (ReportSecurityUtil.IncomeStatementMenuItemEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(241)); //Class

				AvailableReports.AddOneItem(new ReportItem(417)); //Per Month

				// This flag is checked only inside the income statement block, so 439 is never
				// added when IncomeStatementMenuItemEnabled is false, whatever this flag says.
				if (ReportSecurityUtil.ISFourPeriodEnabled)
				{
					AvailableReports.AddOneItem(new ReportItem(439)); //Four Period Class
				}
			}

			if (ReportSecurityUtil.MPISEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(298)); //Multi Period
			}

			if (ReportSecurityUtil.DeptISEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(392)); //Dept Income Statement
			}

			if (ReportSecurityUtil.GMISEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(319)); //GM By Job

				AvailableReports.AddOneItem(new ReportItem(418)); //GM By Month
			}

			if (ReportSecurityUtil.TrialBalanceMenuItemEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(242)); //Standard

				AvailableReports.AddOneItem(new ReportItem(420)); //MTD/YTD/LY
			}

			if (ReportSecurityUtil.MPTBEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(299)); //Multi Period
			}

			if (ReportSecurityUtil.DeptTBEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(393)); //Dept Trial Balance
			}

			if (ReportSecurityUtil.HistBalTBVisible)
			{
				AvailableReports.AddOneItem(new ReportItem(421)); //Historical Bal
			}

			if (ReportSecurityUtil.StatCashFlowEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(289)); //Stat Cash Flow Dash
			}

			if (ReportSecurityUtil.BudgetEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(383)); //Budget Report
			}

			if (ReportSecurityUtil.AllEntriesMenuItemEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(227)); //All Entries
			}

			if (ReportSecurityUtil.GeneralLedgerMenuItemEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(244)); //General Ledger
			}

			if (ReportSecurityUtil.CashFlowProjectionMenuItemEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(243)); //Cash Flow Proj

				AvailableReports.AddOneItem(new ReportItem(415)); //Monthly Cash Flow Proj
			}

			if (ReportSecurityUtil.REGLEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(290)); //Re Summary
			}

			if (ReportSecurityUtil.UREGLEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(291)); //Update Re
			}
		}
	}
}
