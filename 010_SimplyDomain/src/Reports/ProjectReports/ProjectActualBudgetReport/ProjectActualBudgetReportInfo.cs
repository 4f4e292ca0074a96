/*
 * Describes the summary project actual-versus-budget report: its report ID, export file name,
 * builder, columns, title and caption. The title is built from a format string, which the detail
 * subclass overrides, filled with the project name. Period names are added only when projects are
 * budgeted over more than one period, and the year of the fiscal end date is appended.
 * ShowHideColumns shows the percent or difference column according to the selected report type.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.Simply.Domain.Entities;


namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
	public class ProjectActualBudgetReportInfo : ReportInfo
	{
		public ProjectActualBudgetReportInfo() : base() { }
		public ProjectActualBudgetReportInfo( ReportOptionsModel option ) : base( option ) { }

		public override string ExportFileName
		{
			get { return SimplyLanguage.Instance.GetString( "Expfiles", "PROJBGTCOMP_FILE" );	}
		}

		public override string ReportTitle
		{
			get
			{
				// The same format and project name used for the caption; the period and
				// fiscal-year parts below are appended only to the title.
				string reportTitle = String.Format( ReportTitleFormat, ProjectActualBudgetReportOptions.ProjectName );

				// Only add dates if periods are used.
				if ( Sage.Simply.Domain.Entities.CompOther.Instance.ProjectBudgetPeriod > 1 )
				{
					string epsStr = SimplyLanguage.Instance.GetString( "Misc", "MISCDE" );
					// The separator string is only added when it is longer than one character.
					if ( epsStr.Length > 1 )
						reportTitle = reportTitle + " " + epsStr;

					reportTitle = reportTitle + " " + CompOther.Instance.GetProjectBudgetPeriodName( (short)ProjectActualBudgetReportOptions.PeriodRange.StartPeriod, true,
													ProjectActualBudgetReportOptions.PeriodRange.IsCurrentYear );

					// A single period shows one name. A range such as periods 3 to 5 adds the "to"
					// word and the end period's name.
					if ( ProjectActualBudgetReportOptions.PeriodRange.StartPeriod != ProjectActualBudgetReportOptions.PeriodRange.EndPeriod )
					{
						reportTitle = reportTitle + " " + SimplyLanguage.Instance.GetString( "Misc", "MISCTO_FEM" )
							+ " " + CompOther.Instance.GetProjectBudgetPeriodName( (short)ProjectActualBudgetReportOptions.PeriodRange.EndPeriod, true,
							ProjectActualBudgetReportOptions.PeriodRange.IsCurrentYear );
					}
				}

				reportTitle = reportTitle + SimplyLanguage.Instance.GetString( "Budget", "BUDFISCSTR" );
				// Builds a history helper for the selected fiscal year and takes the year of its
				// FiscalEndDate; Value throws if that date has no value.
				ReportHistoryUtil util = ReportHistoryUtil.CreateInstance( ProjectActualBudgetReportOptions.PeriodRange.FiscalYear );
				string year = util.FiscalEndDate.Value.Year.ToString();
				reportTitle += year;
				return reportTitle;
			}
		}

		public override string ReportCaption
		{
			get
			{
				return String.Format( ReportTitleFormat, ProjectActualBudgetReportOptions.ProjectName );
			}
		}

		/// <summary>
		/// The options model cast with as, so this is null when the model is of another type.
		/// </summary>
		protected ProjectActualBudgetReportOptions ProjectActualBudgetReportOptions
		{
			get	{ return OptionsModel as ProjectActualBudgetReportOptions; }
		}

		/// <summary>
		/// Virtual so the detail report can supply its own title format while reusing this
		/// title-building logic.
		/// </summary>
		protected virtual string ReportTitleFormat
		{
			get { return SimplyLanguage.Instance.GetString( "Projrep", "PRJRBGTCOMPREPSUM" ); }
		}

		#region Overrides
		public override int CreateReportID()
		{
			return 273;
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new ProjectActualBudgetReportBuilder();
		}

		public override IBasicList CreateReportColumnsColl()
		{
			IBasicList reportColumns = new BasicList<ReportColumns>();
			reportColumns.Add( new ProjectActualBudgetReportColumns() );
			return reportColumns;
		}

		/// <summary>
		/// Runs the base first, then hides each column unless its report type is selected. Since
		/// the type can match only one of the two, at most one is shown.
		/// </summary>
		public override void ShowHideColumns()
		{
			base.ShowHideColumns();
			ProjectActualBudgetReportOptions.ReportTypeEnum rptType = ProjectActualBudgetReportOptions.ReportType;

			ReportColumns cols = base.ReportColumnsColl[0] as ReportColumns;
			if ( cols != null )
			{
				cols.HideColumn( (int)ProjectActualBudgetReportColumns.ColumnTypes.PercentDiff,
					rptType == ProjectActualBudgetReportOptions.ReportTypeEnum.ShowPercent ? false : true );

				cols.HideColumn( (int)ProjectActualBudgetReportColumns.ColumnTypes.Difference,
					rptType == ProjectActualBudgetReportOptions.ReportTypeEnum.ShowDifference ? false : true );
			}
		}
		#endregion Overrides
	}
}
