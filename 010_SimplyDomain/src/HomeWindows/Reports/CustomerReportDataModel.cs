/*
 * Builds the list of customer-related reports that the user may open, adding fixed report type ids
 * to AvailableReports for each ReportSecurityUtil permission that is enabled. The list is cleared
 * and rebuilt on every call. The order of the blocks sets the order in which the reports are
 * added.
 */
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Reports;
using Sage.Simply.Common;

namespace Simply.Domain.HomeWindows.Reports
{	
	public class CustomerReportDataModel : ReportDataModel
	{
		public CustomerReportDataModel()
		{

		}

		public override void UpdateAvailableReportList()
		{
			// Clearing first means repeated calls rebuild the list instead of appending
			// duplicates.
			this.AvailableReports.ListCollection.Clear();
			
			//Customer list report
			if (ReportSecurityUtil.CustomerListEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(223));
				// Report 356 is nested under the customer-list check, so it appears only when both
				// CustomerListEnabled and GroupListVisible are true.
				if (ReportSecurityUtil.GroupListVisible)
					AvailableReports.AddOneItem(new ReportItem(356));
			}

			//AR, AR summary, aged overdue
			if (ReportSecurityUtil.CustAgedOverdueEnabled)
			{
				// All four reports in this block depend on the single CustAgedOverdueEnabled flag,
				// so they appear or disappear together.
				AvailableReports.AddOneItem(new ReportItem(252));
				AvailableReports.AddOneItem(new ReportItem(323));
				AvailableReports.AddOneItem(new ReportItem(253));
				AvailableReports.AddOneItem(new ReportItem(325));
			}

			//Customer sales
			if (ReportSecurityUtil.CustSalesEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(326));
				AvailableReports.AddOneItem(new ReportItem(254));
			}

			//Sales Summary
			if (ReportSecurityUtil.SalesEntriesEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(232));
			}

			//Receipts Summary
			if (ReportSecurityUtil.ReceiptEntriesEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(233));
			}

			//Sales by Job/Project
			if (ReportSecurityUtil.SalesByJobEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(402));
				AvailableReports.AddOneItem(new ReportItem(403));
			}
			
			//Sales by Sales person
			if (ReportSecurityUtil.SalesByPersonEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(398));
				AvailableReports.AddOneItem(new ReportItem(399));
			}

			//Pending Invent By Cust, Pending Cust Invent
			if (ReportSecurityUtil.PendingSOByCustEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(255));
				AvailableReports.AddOneItem(new ReportItem(343));
			}

			//Pending Invent By Inventor
			if (ReportSecurityUtil.PendingSOByInventEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(368));
				AvailableReports.AddOneItem(new ReportItem(369));
			}
		}			
	}
}
