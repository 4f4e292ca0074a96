/*
 * Project income vertical report entries. The abstract ProjectReport creates
 * ProjectIncomeReportOptions and applies the project visibility rule. The summary and detail
 * entries differ only in caption, report ID and the IsSummary flag they set on the options they
 * get from the base.
 */
using Simply.Domain.Reports.ProjectReports;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain
{
	public abstract class ProjectReport : VerticalReportItem
	{
		public ProjectReport()
		{
		}

		public override global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel()
		{
			return new ProjectIncomeReportOptions();
		}

		public override bool Visible
		{
			get
			{
				// Hidden when projects are hidden for the company, or when the user lacks the JEN
				// module or project ledger report rights.
				return CompOther.Instance.HideProject == false &&
					User.Instance.IncludeModule(MODULES.JEN) &&
					User.Instance.CanReportProjectLedger();
			}
		}
	}

	public class ProjectSummaryReport : ProjectReport
	{
		public ProjectSummaryReport()
		{
			this.Name = global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_PROJECTSUM");
			ReportID = 271;
		}

		public override global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel()
		{
			// The as-cast on the next line relies on the base returning
			// ProjectIncomeReportOptions; with any other type, setting IsSummary throws.
			global::Simply.Framework.Domain.Reports.ReportOptionsModel opt = base.CreateReportOptionsModel();
			(opt as ProjectIncomeReportOptions).IsSummary = true;
			return opt;
		}
	}

	public class ProjectDetailReport : ProjectReport
	{
		public ProjectDetailReport()
		{
			this.Name = global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("VerticalRpt", "VERRPT_PROJECTDET");
			ReportID = 330;
		}

		public override global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel()
		{
			global::Simply.Framework.Domain.Reports.ReportOptionsModel opt = base.CreateReportOptionsModel();
			(opt as ProjectIncomeReportOptions).IsSummary = false;
			return opt;
		}
	}
}
