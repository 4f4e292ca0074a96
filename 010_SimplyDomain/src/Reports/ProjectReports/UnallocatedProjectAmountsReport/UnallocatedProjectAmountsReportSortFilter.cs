/*
 * Defines the report's three sort and filter fields with IDs 1 to 3, which InitDefault registers
 * along with a default sort criterion. The builder's CreateGroups matches each user sort
 * criterion's ID against JEDate, JENum and Source to choose a grouping, so those getters must keep
 * returning the IDs passed to AddField.
 */
#region using directives
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
#endregion

namespace Simply.Domain.Reports.ProjectReports.UnallocatedProjectAmountsReport
{
	public class UnallocatedProjectAmountsReportSortFilter : ReportSortFilter
	{
		/// <summary>
		/// Each value must equal the ID given to its field in InitDefault: date 1, entry number 2,
		/// source 3.
		/// </summary>
		public virtual short JEDate { 
			get { return 1; } }

		public virtual short JENum { 
			get { return 2; } }

		public virtual short Source { 
			get { return 3; } }
		
		#region Initialization
		//Populate the sort and filter field definitions.
		public override SortCriteria InitDefault()
		{
			//Sort and Filter fields
			AddField(1, 
				"RPTOPTN_PRJUNALLOC_DATE",
				"SBL_RPTFLTR_JPROJ_DATE",
				new ReportFilterDateType());
			AddField(2, 
				"RPTOPTN_PRJUNALLOC_JENT",
				"SBL_RPTFLTR_JENTRYCON_JNUM",
				new ReportFilterNumericType());
			AddField(3, 
				"RPTOPTN_PRJUNALLOC_SOURCE",
				"SBL_RPTFLTR_PRJINCALLOC_SOURCE",
				new ReportFilterStringType());

			//Default sort criteria.
			SimplySQLString sql = new SimplySQLString("sbl_filter", "SBL_RPTSORTDEF_PRJUNALLOC");
			SortCriteria sortCri = new SortCriteria(-1, sql, false);

			return sortCri;
		}
		#endregion
	}
}
