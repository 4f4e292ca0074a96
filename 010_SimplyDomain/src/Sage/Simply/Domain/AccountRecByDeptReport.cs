/*
 * Vertical report entry shown under the VERRPT_ARBYDEPT caption. It opens the aged report options
 * with the customer variant from VersionFactoryDomain and is visible only with the CEN module and
 * sales journal report rights.
 */
using Simply.Domain.Reports.VendCustReports.VCAgedReports;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain
{
	public class AccountRecByDeptReport : VerticalReportItem
	{
		public AccountRecByDeptReport()
		{
			Name = global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_ARBYDEPT");
			ReportID = 252;
		}

		public override global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel()
		{
			return new VCAgedReportOptions(global::Simply.Domain.VersionFactoryDomain.Instance.CreateVCAgedReportDiffCust());
		}

		public override bool Visible
		{
			get
			{
				return User.Instance.IncludeModule(MODULES.CEN) &&
					User.Instance.CanReportSalesJournal();
			}
		}
	}
}
