using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ProjectReports
{
	/// <summary>
	/// Sort and filter fields of the project income detail reports: date, journal number and
	/// source, as the unallocated amounts report offers them.
	/// </summary>
	public class ProjectIncomeDetSortFilter : ReportSortFilter
	{
		public override SortCriteria InitDefault()
		{
			AddField(1,
				"RPTOPTN_PRJINCALLOC_DATE",
				"SBL_RPTFLTR_JPROJ_DATE",
				new ReportFilterDateType());
			AddField(2,
				"RPTOPTN_PRJINCALLOC_JNUM",
				"SBL_RPTFLTR_JENTRYCON_JNUM",
				new ReportFilterNumericType());
			AddField(3,
				"RPTOPTN_PRJINCALLOC_SOURCE",
				"SBL_RPTFLTR_PRJINCALLOC_SOURCE",
				new ReportFilterStringType());

			// -1: no column sort; the builder orders the lines by date and journal.
			return new SortCriteria(-1, new SimplySQLString("sbl_filter", "SBL_RPTSORTDEF_PRJUNALLOC"), false);
		}
	}
}
