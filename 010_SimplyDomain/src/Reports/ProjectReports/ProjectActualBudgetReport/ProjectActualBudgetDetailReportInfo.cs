/*
 * Detail variant of the project actual-versus-budget report information. It supplies its own title
 * format, report ID, builder and column set, and hides the account number column unless the
 * company option AcctInRpt is set. Also declares an options subclass whose HasHistory is always
 * true.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.Simply.Domain.Entities;


namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
	public class ProjectActualBudgetDetailReportInfo : ProjectActualBudgetReportInfo
	{
		public ProjectActualBudgetDetailReportInfo() : base() { }
		public ProjectActualBudgetDetailReportInfo( ReportOptionsModel option ) : base( option ) { }

		protected override string ReportTitleFormat
		{
			get { return SimplyLanguage.Instance.GetString( "Projrep", "PRJRBGTCOMPREPDET" ); }
		}

		#region Overrides
		public override int CreateReportID()
		{
			return 422;
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new ProjectActualBudgetDetailReportBuilder();
		}

		public override IBasicList CreateReportColumnsColl()
		{
			IBasicList reportColumns = new BasicList<ReportColumns>();
			reportColumns.Add( new ProjectActualBudgetReportDetailColumns() );
			return reportColumns;
		}

		/// <summary>
		/// Hides the account column first, then lets the base apply the percent and difference
		/// column rules.
		/// </summary>
		public override void ShowHideColumns()
		{
			ReportColumns cols = base.ReportColumnsColl[0] as ReportColumns;
			if ( cols != null )
			{
				cols.HideColumn( (int)ProjectActualBudgetReportDetailColumns.ColumnTypes.AccountNum, CompOther.Instance.AcctInRpt ? false : true );
			}

			base.ShowHideColumns();
		}
		#endregion Overrides
	}

	public class ProjectActualBudgetReportOptionsPremium : ProjectActualBudgetReportOptions
	{
		public ProjectActualBudgetReportOptionsPremium() : base() { }

		/// <summary>
		/// Always true for this options type, whatever the base class returns.
		/// </summary>
		protected override bool HasHistory
		{
			get { return true; }
		}
	}
}
