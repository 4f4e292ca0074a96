/*
 * Vertical report entry for unallocated project amounts, and each call creates a new
 * UnallocatedProjectAmountsReportOptions. The entry is visible only when projects are not hidden
 * and the user has the JEN module and project ledger report rights.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.ProjectReports;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain
{
	public class ProjectUnallocatedReport : VerticalReportItem
	{
		public ProjectUnallocatedReport()
		{
			this.Name = global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_PRJUNALLOC");
			ReportID = 274;
		}

		public override global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel()
		{
			return new global::Simply.Domain.Reports.ProjectReports.UnallocatedProjectAmountsReport.UnallocatedProjectAmountsReportOptions();
		}

		public override bool Visible
		{
			get
			{
				return CompOther.Instance.HideProject == false &&
					User.Instance.IncludeModule(MODULES.JEN) &&
					User.Instance.CanReportProjectLedger();
			}
		}
	}
}
