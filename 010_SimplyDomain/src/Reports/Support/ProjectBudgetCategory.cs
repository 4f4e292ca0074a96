/*
 * Project category for report options whose list contains projects selected by a budget project
 * filter. The filter also includes inactive projects when the category's IncludeInactive option is
 * set.
 */
using System.Windows.Forms;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Sage.Simply.InteropToLegacy;


namespace Simply.Domain.Reports.Support
{
	public class ProjectBudgetCategory : ProjectCategory
	{
		public ProjectBudgetCategory( ReportOptionsModel opts, int includeInactiveChkID ) : base( opts, includeInactiveChkID )
		{
		}

		public override ListItemCollection CreateList()
		{
			// Builds a new list model on every call, passing the current IncludeInactive value to
			// the filter.
			ProjectListModel list = new ProjectListModel( new BudgetProjectListRecFilter( IncludeInactive ) );
			return list;
		}
	}
}
