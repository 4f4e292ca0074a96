/*
 * Vertical report entry that opens a new salesperson-sorted employee sales options object. It is
 * visible only with the CEN module plus both sales journal and inventory journal report rights.
 */
using Simply.Domain.Reports.VendCustReports.EmpSalesReports;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain
{
	public class SalesByPersonReport : VerticalReportItem
	{
		public SalesByPersonReport()
		{
			Name = global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_SALESBYPERSON");
			ReportID = 398;
		}

		public override global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel()
		{
			return new EmpSalesBySalespersonReportOptions();
		}

		public override bool Visible
		{
			get
			{
				return User.Instance.IncludeModule(MODULES.CEN) &&
					User.Instance.CanReportSalesJournal() &&
					User.Instance.CanReportInventoryJournals();
			}
		}
	}

}
