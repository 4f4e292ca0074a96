/*
 * Vertical report entry that opens the projects-by-status grouped list options. It is visible only
 * when projects are not hidden for the company and the user has the JEN module and project ledger
 * report rights.
 */
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Reports.ListReports;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain
{
	public class ProjectStatusReport : VerticalReportItem
	{
		public ProjectStatusReport()
		{
			this.Name = global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_PRJSTATUS");
			ReportID = 359;
		}

		public override global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel()
		{
			return new ProjectGroupedListReportOptions();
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
