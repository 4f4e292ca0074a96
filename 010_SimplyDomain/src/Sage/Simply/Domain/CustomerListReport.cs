/*
 * Vertical report entry that opens a new CustomerGroupedListReportOptions under the
 * VERRPT_CENCONTALST caption. It is visible only when the user has the CEN module and customer
 * ledger report rights.
 */
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Reports.ListReports;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain
{
	public class CustomerListReport : VerticalReportItem
	{
		public CustomerListReport()
		{
			Name = global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_CENCONTALST");
			ReportID = 356;
		}

		public override global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel()
		{
			return new CustomerGroupedListReportOptions();
		}

		public override bool Visible
		{
			get
			{
				return User.Instance.IncludeModule(MODULES.CEN) &&
					User.Instance.CanReportCustomerLedger();
			}
		}
	}
}
