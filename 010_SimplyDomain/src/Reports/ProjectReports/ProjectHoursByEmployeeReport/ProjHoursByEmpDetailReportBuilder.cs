/*
 * Builds the detail form of the project-hours-by-employee report and defines the column sets for
 * its detail and summary forms. CreateRawData wraps each database row in a
 * ProjHoursByEmpReportData and returns the rows sorted by date. CreateDescriptor adds summary
 * columns and then two nested groupings, project outside and employee inside. CreateColumnForID
 * binds each column ID to a data property. The generic column class adds expense, total-hours and
 * payroll income columns after the leading columns that each derived class adds first.
 */
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectHoursByEmployeeReport
{
	public class ProjHoursByEmpDetailReportBuilder : ProjHoursByEmpReportBuilder
	{
		protected override RawData CreateRawData()
		{
          // The flag is reset on every build, so it reflects only the rows in this run.
          AnyNonHourlyAllocatedData = false;
		  UpdateProgress(0);
		  IBasicList rawReportData = GetReportData();
		  List<object> list = new List<object>();
            // RecCount is set before the loop so that CalculateAndUpdateProgress has a total to
            // measure against.
            RecCount = rawReportData.Count;
          foreach (ProjHoursByEmpRptData dbRec in rawReportData)
		  {
				// On abort the loop stops, but the rows gathered so far are still returned as a
				// sorted list.
				if(IsAborted)
					break;
                CalculateAndUpdateProgress();
		        var reportRec = new ProjHoursByEmpReportData(dbRec);
		        // One row without hour allocation is enough to set the flag for the whole report.
		        if(!reportRec.IsHourAllocated)
                    AnyNonHourlyAllocatedData = true;
			    list.Add(reportRec);
			}
            ListData results = new ListData(list);
			// Rows are ordered by the Date property before the groupings split them by project and
			// employee.
			results.Sort.Add(new DataSort( new PropertySort("Date")));
			return results;
		}

		protected override DataViewerDescriptor CreateDescriptor()
		{
            // The summary columns must exist before the groupings, because both grouping totals
            // are built from that same list.
            TabularDescriptor result = base.CreateDescriptor() as TabularDescriptor;
            var summaries = CreateSummaryCols(result);
            result.Groupings = CreateGroups(summaries);
            return result;
		}

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn result = null;
            switch (col.ID)
            {
                // Detail rows lead with a date column, while the summary column set leads with an
                // employee column.
                case ProjHoursByEmpDetailReportColumns.DateCol:
                    result = ConvertToDateColumn(col, "Date");
                    break;
                case ProjHoursByEmpDetailReportColumns.DateNoteCol:
                    result = ConvertToTextColumn(col, "Note");
                    break;
                    //Note that this is the Detail Report Cols, so there is no EmployeeNote
                case ProjHoursByEmpReportColumns<ProjHoursByEmpDetailReportColumns>.ExpensesCol:
                    result = ConvertToDoubleColumn(col, "Expense");
                    break;
                case ProjHoursByEmpReportColumns<ProjHoursByEmpDetailReportColumns>.TotalHrsCol:
                    result = ConvertToIncomeHoursColumn(col, "TotalHours");
                    break;
                // Any other ID is treated as an income-hours column. Its value comes from
                // GetIncomeHours called with the column ID, so ID 6 asks for the first payroll
                // income setting's hours.
                default:
                    result = ConvertToIncomeHoursColumn(col,"");
                    (result as ProjHoursByEmpColumn).DataValue =
                        new ColumnMethodValue("GetIncomeHours", col.ID);
                    break;
            }
            // Every column, including the date column, is made unsortable, so rows keep the Date
            // sort set in CreateRawData.
            result.Sortable = false;
            return result;
        }

	    protected override Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
	    {
            // Group 0 is the project grouping, so clicking its header opens that project.
            if (e.Group == 0 && e.Data != null)
            {
		        var data = e.Data as ProjHoursByEmpReportData;
                if (data != null) 
                    return new DrillDownToProject(data.ProjectId);
            }
            // Group 1 is the employee grouping.
            if (1 == e.Group && e.Data != null)
            {
                var data = e.Data as ProjHoursByEmpReportData;
                if (data != null)
                    return new DrillDownToEmployee( data.EmployeeId);
            }
            // The group checks run first, so a detail row, meaning any row other than -1, only
            // reaches here when it isn't a group header. It opens the Payroll journal entries from
            // JourId to JourId, which is that single entry.
            if(-1 != e.Row && e.Data != null)
            {
                var data = e.Data as ProjHoursByEmpReportData;
                if (data != null)
                    return new DrillDownToJourEntriesReports(SIMPLY_BOOK_ID.Payroll, data.JourId, data.JourId) { ShowForeign = false };
            }
            return base.GetDrillDownInfoForArgs(e);
	    }


        protected override void AddReportNotes(ReportDataViewer viewer)
        {
            // The non-hour-allocation footer is added below the base notes in every case;
            // AnyNonHourlyAllocatedData is not checked here.
            base.AddReportNotes(viewer);
            string label = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_DTL_NONHRALLOCATIONS");
            viewer.AddReportRow(label,
                                Options.CreateTextualStyle(RowType.FooterRow));
        }

        private List<DataGrouping> CreateGroups(List<ColSummary> colSummaries)
		{
			var result = new List<DataGrouping>();

		    // The project grouping is added first, so it is the outer group, matching group index
		    // 0 in the drill-down.
		    var reportGrouping = new TabularReportGrouping("ProjectName", "ProjectName", (int)DetailReportOption.ProjectName);
			reportGrouping.Style = Options.CreateTextualStyle(RowType.LabelRow);
			reportGrouping.RepeatHorizontal = true;
			string grouptotal = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_TOTAL");
			ReportSummary reportTotal = new ReportSummary(grouptotal, reportGrouping.Style, colSummaries);
			// The double line is set only on the project total, which sets it apart from the
			// employee subtotals.
			reportTotal.DoubleLineAfter = true;
			reportGrouping.AddSummary(reportTotal);
			result.Add(reportGrouping);

			// The employee grouping becomes group index 1, nested inside each project.
			reportGrouping = new TabularReportGrouping("EmployeeName", "EmployeeName", (int)DetailReportOption.EmployeeName);
			reportGrouping.Style = Options.CreateTextualStyle(RowType.LabelRow);
			reportGrouping.RepeatHorizontal = true;
			grouptotal = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_SUBTOTAL");
			reportTotal = new ReportSummary(grouptotal, reportGrouping.Style, colSummaries);
			reportGrouping.AddSummary(reportTotal);
			result.Add(reportGrouping);

			return result;
		}

	}

    /// <summary>
    /// NEWCOLS is the concrete column class. IDs 1 to 3 are left free for each derived class, and
    /// IDs from HourColStart upward hold the income columns.
    /// </summary>
    public abstract class ProjHoursByEmpReportColumns<NEWCOLS> : ReportColumnsGeneric<NEWCOLS> where NEWCOLS : ReportColumns, new()
    {
        public const int ExpensesCol = 4;
        public const int TotalHrsCol = 5;
        public const int HourColStart = 6;
        protected const int AsteriskWidth = 2;
        const int IncomeHourWidth = 20;

        public override void InitDefault()
        {
            //Define statix cols
            var colName = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_EXPENSES");
            AllColumns.Add(new SimplyReportColumn(ExpensesCol, ExpensesCol, AmountWidth,
                                                      colName, colName, HAlign.Right, HAlign.Right));
            colName = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_TOTALHOURS");
            AllColumns.Add(new SimplyReportColumn(TotalHrsCol, TotalHrsCol, TimeWidth,
                                                     colName, colName, HAlign.Right, HAlign.Right));

            //Now create income columns
            int id = HourColStart;
            // IDs are counted per setting, not per column added. For example, with settings valid,
            // invalid, valid, the columns get IDs 6 and 8, so each ID stays tied to the setting's
            // position.
            var settings = IncomePrlSettings.Instance.GetSystemTypeSettings();
            foreach (IncomePrlSetting setting in settings)
            {
                if (setting.ValidPayRate())
                {
                    colName = GetIncomeColumnName(setting);
                    AllColumns.Add(new SimplyReportColumn(id, id, IncomeHourWidth, colName, colName,
                                                          HAlign.Right, HAlign.Right));
                }
                ++id;
            }
        }

        private string GetIncomeColumnName(IncomePrlSetting incomePrlSetting)
        {
            string incomeName = string.Empty;
            if (incomePrlSetting == null)
                return incomeName;

            // System-generated settings with IDs 6, 7 and 8 get fixed labels; any other
            // system-generated ID gets an empty name.
            if (incomePrlSetting.IsSystemGenerated)
            {
                //Need to resolve each special System Generated case seperately because at this time
                //we are using the Simply Option raw -Name (Options)
                if (incomePrlSetting.ID == 6)
                    incomeName = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_REGULARHOURS");
                else if (incomePrlSetting.ID == 7)
                    incomeName = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_OT1HOURS");
                else if (incomePrlSetting.ID == 8)
                    incomeName = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_OT2HOURS");
            }
            else
            {
                // The label resource is a format string, and the setting's editable name fills its
                // first placeholder.
                string incomeHrs = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_INCHOURS");
                incomeName = string.Format(incomeHrs, incomePrlSetting.EditableName);
            }
            return incomeName;
        }

    }

    public sealed class ProjHoursByEmpSummaryReportColumns : ProjHoursByEmpReportColumns<ProjHoursByEmpSummaryReportColumns>
    {
    /// <summary>
    /// EmployeeNoteCol is a narrow asterisk-width column attached to the employee column.
    /// </summary>
    public const int EmployeeCol = 1;
    public const int EmployeeNoteCol = 2;
    const int EmployeeWidth = 36;
    public override void InitDefault()
    {
        //Create ComboCol
        var colName = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_EMPLOYEE");
        // The employee combo column is added before base.InitDefault runs, so it comes before the
        // expense, total and income columns.
        AllColumns.Add(new SimplyReportColumnWithAttached(EmployeeCol, EmployeeCol, EmployeeWidth, colName, colName,
           HAlign.Left, HAlign.Left, new SimplyReportColumn(EmployeeNoteCol, EmployeeNoteCol, 
                                   AsteriskWidth, colName, string.Empty, HAlign.Left, HAlign.Left)));

        //Now Create Static and Income columns
        base.InitDefault();
            }
    }

    public sealed class ProjHoursByEmpDetailReportColumns : ProjHoursByEmpReportColumns<ProjHoursByEmpDetailReportColumns>
    {
        /// <summary>
        /// DateNoteCol is the asterisk-width note attached to the date column, and the builder
        /// binds it to the Note property.
        /// </summary>
        public  const int DateCol = 1;
        public  const int DateNoteCol = 2;
        //Note: no EmployeeWidth as per UI
        public override void InitDefault()
        {
            //Create ComboCol
            var colName = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_DATE");
            // As in the summary form, the date combo column is added before the shared static and
            // income columns.
            AllColumns.Add(new SimplyReportColumnWithAttached(DateCol, DateCol, DateWidth, colName, colName,
                HAlign.Left, HAlign.Left, new SimplyReportColumn(DateNoteCol, DateNoteCol, 
                                   AsteriskWidth, colName, string.Empty, HAlign.Left, HAlign.Left)));

            //Now Create Static and Income columns
            base.InitDefault();
        }
    }
}
