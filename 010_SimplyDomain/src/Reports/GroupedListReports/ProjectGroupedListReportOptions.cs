/*
 * Configures the projects-by-status grouped list report. The constructor offers a status grouping
 * with ID 0 plus the project user-defined title groupings, passing 1 as their ID argument. The
 * overrides bind the options to the project list report type and a ProjectGroupedListReportInfo.
 */
using System.Collections.Generic;
using System.Text;

using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.ListReports;

namespace Simply.Domain.Reports.GroupedListReports
{
	/// <summary>
	/// Grouped List Report - Projects by Status
	/// </summary>
	public class ProjectGroupedListReportOptions : GroupedListReportOptions
	{
		public ProjectGroupedListReportOptions()
		{
			GroupOptions.Add(new StatusGroupBy(0));

			AddUserDefinedGroupOptions(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectTitles,
				GroupOptions, 1);
		}

		protected override int CreateReportTypeID()
		{
			return ReportTypeIDs.GroupedListProj;
		}

		protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
		{
			return new ProjectGroupedListReportInfo(this);
		}

		/// <summary>
		/// Status grouping: supplies the localized caption, the filter SQL string resource and the
		/// row property StatusString used to group rows.
		/// </summary>
		private class StatusGroupBy : GroupByOption
		{
			public StatusGroupBy(int id)
				: base(id)
			{
			}

			public override string Name
			{
				get
				{
					return SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_PRJLIST_STATUS");
				}
			}

			public override ISimplyString SQLString
			{
				get
				{
					return new SimplySQLString("sbl_filter", "SBL_RPTFLTR_PRJLIST_STATUS");
				}
			}

			public override string GroupProperty
			{
				get
				{
					return "StatusString";
				}
			}

			/// <summary>
			/// Expects each row to be a PrjGrpListRptData; any other row type makes data null, and
			/// the property access then throws.
			/// </summary>
			public override string CurrentGroup(ListRptData current)
			{
				PrjGrpListRptData data = current as PrjGrpListRptData;
				return data.StatusString;
			}
		}
	}
}
