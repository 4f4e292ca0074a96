/*
 * Defines the detail report's leading columns. Instead of the base first column, it adds an
 * account number column bound to AccountNumberString and a description column bound to
 * Description. Both advance the shared order counter, so columns the base adds afterwards follow
 * them.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
	public class ProjectActualBudgetReportDetailColumns : ProjectActualBudgetReportColumns
	{
		public ProjectActualBudgetReportDetailColumns() : base() { }

		/// <summary>
		/// order is passed by reference; each column added here takes the next position and
		/// increments it.
		/// </summary>
		protected override void InitFirstColumn( ref int order )
		{
			string colTitle = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_JE_ACCTNUM" );
			#region AccountNumber
			AllColumns.Add ( new TextColumnInfo( (int)ColumnTypes.AccountNum, order++, ReportColumns.AcctDeptNumWidth, colTitle, colTitle,
				Sage.Simply.DataTypes.HAlign.Left, 
				Sage.Simply.DataTypes.HAlign.Left, true, "AccountNumberString" ) );  
			#endregion AccountNumber

			colTitle = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_JE_ACCTDESC" );
			#region Description
			AllColumns.Add ( new TextColumnInfo( (int)ColumnTypes.Narrative, order++, 64, colTitle, colTitle,
				Sage.Simply.DataTypes.HAlign.Left, 
				Sage.Simply.DataTypes.HAlign.Left, true, "Description" ) );  
			#endregion Description
		}

		#region Overrides
		/// <summary>
		/// Creates a fresh instance and uses CopyTo to carry this instance's column state across.
		/// </summary>
		public override object Clone()
		{
			ProjectActualBudgetReportDetailColumns obj = new ProjectActualBudgetReportDetailColumns();
			CopyTo( obj );
			return obj;
		}
		#endregion Overrides
	}
}
