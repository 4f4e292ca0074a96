/*
 * Turns loaded time-slip rows into the grouped, totalled rows of the timesheet reports and
 * describes their columns, groupings and totals. CreateRawData loads the slips for the options'
 * date range and keeps only selected employees. It then makes one TimeSheetRecord per slip, with a
 * week index from one WeekHelper shared by every record, and inserts header-only records for
 * skipped weeks before handing the list to CombineData with MyCombineData. CreateDescriptor then
 * sums each time column per employee, per week and, in the detailed layout, per date, and adds a
 * grand total. Time columns read values through GetIncomeTime with their column ID, so column IDs
 * and indexes into Totals must line up.
 */
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.TimeBilling.Timesheet;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.TimeBilling
{
   public abstract class TimeSheetReportBuilder : ReportBuilderDrillToReport
   {
      /// <summary>
      /// Indent step for the week grouping; detail rows sit at twice this.
      /// </summary>
      public const int INDENT = 10;

      protected int m_allDataCount;
      protected int m_currentIdx;

      /// <summary>
      /// One report row: time totals per pay slot plus the employee, week, date and source of the
      /// slip it came from. Slot 0 lines up with the non-payroll column, and slot n lines up with
      /// the n-th system income setting.
      /// </summary>
      [Serializable]
      protected class TimeSheetRecord : IReportRow, IPropValLookup
      {
         /// <summary>
         /// Zero-based week index from WeekHelper.GetWeekIndex, counted from the report start date.
         /// </summary>
         int m_week;
         List<int> m_totals = new List<int>();
         int m_tsID = 0;
         int m_empID = 0;
         string m_empName;
         string m_source = "";
         DateTime? m_date = null;
         WeekHelper m_weekHelper;
         /// <summary>
         /// True marks a placeholder row created for a week in which the employee has no slips.
         /// </summary>
         private bool m_headerRow = false;

         /// <summary>
         /// The helper is kept only to format WeekStr; Initialize sizes Totals before any time is
         /// added.
         /// </summary>
         public TimeSheetRecord(WeekHelper weekHelper)
         {
            m_weekHelper = weekHelper;
            Initialize();
         }

         public List<int> Totals { get { return m_totals; } }
         public int Week { get { return m_week; } set { m_week = value; } }
         /// <summary>
         /// Built on each read from the week index, so it changes if Week is reassigned.
         /// </summary>
         public string WeekStr { get { return m_weekHelper.GetWeekRange(Week); } }
         public int TimeSlipID { get { return m_tsID; } set { m_tsID = value; } }
         public int EmpID { get { return m_empID; } set { m_empID = value; } }
         public string EmpName { get { return m_empName; } set { m_empName = value; } }
         public string Source { get { return m_source; } }
         public DateTime? Date { get { return m_date; } set { m_date = value; } }
         public bool IsGroupHeaderOnly { get { return m_headerRow; } set {m_headerRow = value;} }
         public bool IsGroupHeaderOnlyIncludeTotals { get { return false; } }

         /// <summary>
         /// Time columns call this with their column ID, so ID n reads slot n; an ID at or beyond
         /// Totals.Count throws ArgumentOutOfRangeException.
         /// </summary>
         public int GetIncomeTime(int incType)
         {
            return m_totals[incType];
         }

         /// <summary>
         /// Clears Totals and refills it with zeros, one slot per system income setting plus one.
         /// With 3 settings, Totals becomes [0,0,0,0], the extra slot matching the non-payroll
         /// column 0 that TimeSheetColumns adds ahead of the settings.
         /// </summary>
         public void Initialize()
         {
            m_totals.Clear();

            int numSettings = IncomePrlSettings.Instance.GetSystemTypeSettings().Count;

            for (int i = 0; i < numSettings + 1; i++)
               m_totals.Add(0);
         }

         /// <summary>
         /// Adds the slip's PayTime to the slot indexed directly by PayRate. A negative PayRate
         /// adds no time, but the record still takes the slip's ID, source, name, employee and
         /// date, replacing any earlier values.
         /// </summary>
         public void AddTime(TimeSheetRptData data)
         {
            if(data.PayRate >= 0)
               m_totals[data.PayRate] += data.PayTime;

            m_tsID = data.ID;
            m_source = data.Source;

            m_empName = data.Name;
            m_empID = data.EmpId;
            m_date = data.Date;
         }

         /// <summary>
         /// Merge step used by MyCombineData: each slot of the other record is added into this one
         /// and its source is taken, while ID, employee, week and date stay as they are. Both
         /// Totals lists must be at least as long as this one's, or indexing throws.
         /// </summary>
         public void AddTime(TimeSheetRecord record)
         {
            m_source = record.Source;
            for (int i = 0; i < m_totals.Count; i++)
            {
               m_totals[i] += record.Totals[i];
            }
         }

         /// <summary>
         /// Answers the listed names without reflection; any other name, such as TimeSlipID, goes
         /// to PropertyValueExceptionHandler's reflection lookup.
         /// </summary>
         public virtual object GetPropertyValue(string property)
         {
            switch (property)
            {
               case "Totals": return Totals;
               case "Week": return Week;
               case "WeekStr": return WeekStr;
               case "EmpID": return EmpID;
               case "EmpName": return EmpName;
               case "Source": return Source;
               case "Date": return Date;
               case "IsGroupHeaderOnly": return IsGroupHeaderOnly;
               default: { return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property); }
            }
         }
      }

      /// <summary>
      /// Maps dates to week indexes counted from the report start date, and maps week indexes back
      /// to labels whose end is clipped to the report end date.
      /// </summary>
      [Serializable]
      protected class WeekHelper
      {
         DateTime? m_start;
         DateTime? m_end;

         public WeekHelper(DateTime? start, DateTime? end)
         {
            m_start = start;
            m_end = end;
         }

         /// <summary>
         /// Steps one day at a time from the start until it reaches newDate, then divides the day
         /// count by 7. A date 9 days after the start gives 9 / 7 = week 1, and the start itself or
         /// an earlier date gives week 0. If either date is null, the lifted comparison is false
         /// and the result is 0.
         /// </summary>
         public int GetWeekIndex(DateTime? newDate)
         {
            DateTime? start = m_start;
            int count = 0;
            while (start < newDate)
            {
               start = SimplyBaseDate.IncreaseDays(start, 1);
               count++;
            }

            return count / 7;
         }

         /// <summary>
         /// Week w runs from start + 7w to start + 7w + 6. For week 2 that is days 14 to 20 after
         /// the start, with the end cut back to the report end date when that comes earlier. Both
         /// dates are formatted into the localized range string.
         /// </summary>
         public string GetWeekRange(int week)
         {
            DateTime? start = m_start;
            DateTime? end = m_start;
            start = SimplyBaseDate.IncreaseDays(start, week * 7);
            end = SimplyBaseDate.IncreaseDays(end, 6 + week * 7);
            if (end > m_end)
               end = m_end;

            DateFormat df = new DateFormatReport();

            string weekStr = SimplyLanguage.Instance.GetString("TimeSlip", LangSimplyNW.ID_TSHDR_DATERANGE);
            weekStr = String.Format(weekStr, df.FormatDate(start), df.FormatDate(end));
            return weekStr;
         }
      }

      /// <summary>
      /// Detail rows indent two steps, one step past the week grouping's INDENT.
      /// </summary>
      protected override int DetailIndent
      {
         get { return INDENT * 2; }
      }

      protected override RawData CreateRawData()
      {
         List<object> outData = new List<object>();
         TimeSheetOptions options = OptionsModel as TimeSheetOptions;
         // The options' sort and filter criteria are passed to the loader along with the date
         // range.
         IBasicList sortCriteria = options.ReportSortFilter.GetSortCriteria();
         IBasicList filterCriteria = options.ReportSortFilter.GetFilterCriteria();

         TimeSheetRptDataList list = new TimeSheetRptDataList();
         list.Load(options.DateRange.StartDate, options.DateRange.EndDate, sortCriteria, filterCriteria);
         
         // RecCount counts every loaded slip, including those of employees skipped below.
         RecCount = list.Count;
         WeekHelper weekHelper = new WeekHelper(options.DateRange.StartDate, options.DateRange.EndDate);

         TimeSheetRecord lastRow = null;
         List<DataGrouping> groups = new List<DataGrouping>();

         groups.Add(new DataGrouping(TimeSheetHelper.PROP_EMPNAME));

         // First week not yet emitted for the current employee; it stays -1 until the first kept
         // row.
         int nextWeek = -1;

         // fill in the total array for each row
         for (int j = 0; j < list.Count; j++)
         {
            // Progress is updated once per loaded slip, kept or not.
            CalculateAndUpdateProgress();

            TimeSheetRptData data = list[j];

            // Slips of employees not selected in the options produce no rows at all.
            if (options.EmployeeCategory.IsIDSelected( data.EmpId ))
            {
               TimeSheetRecord newRow = new TimeSheetRecord(weekHelper);
               newRow.AddTime(data);
               // The week is set before ChangingGroups runs. At that point groups holds only the
               // employee-name grouping, so a group change means a new employee, and nextWeek
               // resets to 0.
               newRow.Week = weekHelper.GetWeekIndex(data.Date);

               // did we change employees
               if ( ChangingGroups( groups, lastRow, newRow ) )
                  nextWeek = 0;

               // see if we are changing weeks with no time slips
               for (; nextWeek < newRow.Week; nextWeek++)
               {
                  //create a group header only record for the week
                  TimeSheetRecord record = new TimeSheetRecord(weekHelper);
                  // One placeholder per skipped week. If the previous slip fell in week 1 and this
                  // one in week 4, weeks 2 and 3 get placeholders. A new employee whose first slip
                  // is in week 2 gets weeks 0 and 1.
                  record.IsGroupHeaderOnly = true;
                  DateTime date;
                  // The placeholder's date is the first day of its week, start date plus 7 × week;
                  // StartDate.Value needs a non-null start date.
                  date = options.DateRange.StartDate.Value;
                  date = date.AddDays(nextWeek * 7);
                  record.EmpID = newRow.EmpID;
                  record.EmpName = newRow.EmpName;
                  record.Week = nextWeek;
                  record.Date = date;
                  outData.Add(record);
               }

               lastRow = newRow;
               // Moving one past this row's week means further slips in the same week add no
               // placeholders. A row whose week is not beyond the last one adds none either.
               nextWeek = lastRow.Week + 1;
               outData.Add(newRow);
            }
         }

         // The remaining groupings are added only after the loop, so the loop's employee check
         // above sees just the name grouping. CombineData then gets the full list: name, week,
         // date and, in the detailed layout, source.
         groups.Add(new DataGrouping(TimeSheetHelper.PROP_WEEK));

         // add the week and date groups
         groups.Add(new DataGrouping(TimeSheetHelper.PROP_DATE));

         //If detailed -> add the source group
         if (!options.IsSummary)
            groups.Add(new DataGrouping(TimeSheetHelper.PROP_SOURCE));

         outData = CombineData(outData, groups, MyCombineData, true);

         // Rows are sorted by date in the summary layout and by source in the detailed one.
         RawData data2 = new ListData(outData);
         if (options.IsSummary)
            data2.Sort.Add(new DataSort(new PropertySort(TimeSheetHelper.PROP_DATE)));
         else
            data2.Sort.Add(new DataSort(new PropertySort(TimeSheetHelper.PROP_SOURCE)));

         return data2;
      }

      /// <summary>
      /// Local aliases for the detailed layout's date and slip column IDs, also used for the column
      /// lookups and the ID threshold below.
      /// </summary>
      const int DateCol = TimeSheetDetailColumns.DateCol;
      const int SlipCol = TimeSheetDetailColumns.SlipCol;

      /// <summary>
      /// Adds the groupings and a grand-total summary. The grand total uses the footer style, draws
      /// a double line after it, and is suppressed when there is only a single item.
      /// </summary>
      protected override DataViewerDescriptor CreateDescriptor()
      {
         TimeSheetOptions options = OptionsModel as TimeSheetOptions;
         TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
         List<ColSummary> colSummaries = CreateSummaryCols(descriptor);
         descriptor.Groupings = CreateGroups(colSummaries, descriptor, options.IsSummary);
         ReportSummary rptSummary = new ReportSummary(SimplyLanguage.Instance.GetString(LangSimplyNW.FILE_TIMERPTS, LangSimplyNW.ID_TBR_GRANDTOT), options.CreateTextualStyle(RowType.FooterRow), colSummaries);
         rptSummary.DoubleLineAfter = true;
         rptSummary.SuppressForSingleItem = true;
         descriptor.AddReportSummary(rptSummary);
         return descriptor;
      }

      /// <summary>
      /// Every TimeColumn, which is what CreateColumnForID's default case builds, gets a SumSummary
      /// keyed by its ID; other column kinds get none.
      /// </summary>
      protected List<ColSummary> CreateSummaryCols(TabularDescriptor descriptor)
      {
         List<ColSummary> colSummaries = new List<ColSummary>();

         foreach (TableColumn tempColumn in descriptor.Columns)
         {
            TimeColumn column = tempColumn as TimeColumn;
            if (column != null)
            {
               colSummaries.Add(new SumSummary(column.ID, column));
            }
         }

         return colSummaries;
      }

      /// <summary>
      /// ID 2000 and DateCol show the record date, SlipCol shows the source, and any other ID
      /// becomes a time column reading Totals slot number ID through GetIncomeTime.
      /// </summary>
      protected override TableColumn CreateColumnForID(SimplyReportColumn col)
      {
         switch (col.ID)
         {
            case 2000:
            {
               // this is the column that we hide/show to control the group headers
               DateColumn column = ConvertToDateColumn(col, TimeSheetHelper.PROP_DATE);
               column.Resizable = false;
               column.Sortable = false;
               return column;
            }
            case DateCol: return ConvertToDateColumn(col, TimeSheetHelper.PROP_DATE);
            case SlipCol: return ConvertToTextColumn(col, TimeSheetHelper.PROP_SOURCE);
            default:
            {
               TimeColumn column = ConvertToTimeColumn(col, "");
               column.DataValue = new ColumnMethodValue("GetIncomeTime", col.ID);
               return column;
            }
         }
      }

      //Shades the non payroll cells if needed	
      protected override void AddColumnGroups(TabularDescriptor descriptor)
      {
         // Group 0 collects DateCol and every higher ID (1000, 1001, 2000), with sorting,
         // reordering, resizing, hiding and active headers turned off. Group 1 collects the time
         // columns 0 to n.
         descriptor.ColumnGroups = new List<ColumnGroup>();
         descriptor.ColumnGroups.Add(new ColumnGroup(new List<TableColumn>())); // index 0
         descriptor.ColumnGroups.Add(new ColumnGroup(new List<TableColumn>())); // index 1
         foreach (TableColumn col in descriptor.Columns)
         {
            if (col.ID >= DateCol) // the date column and above has to be gray
            {
               descriptor.ColumnGroups[0].Columns.Add(col);
               col.Sortable = false;
               col.Reorderable = false;
               col.Resizable = false;
               col.Hidable = false;
               col.ActiveHeader = false;
            }
            else
            {
               descriptor.ColumnGroups[1].Columns.Add(col);
            }
         }
      }

      #region Combine Data Stuff
      /// <summary>
      /// Merge callback for CombineData: addFrom's totals and source are added into addTo, and both
      /// must be TimeSheetRecords.
      /// </summary>
      private void MyCombineData(object addTo, object addFrom)
      {
         TimeSheetRecord toTime = addTo as TimeSheetRecord;
         TimeSheetRecord fromTime = addFrom as TimeSheetRecord;
         toTime.AddTime(fromTime);
      }
      #endregion

      /// <summary>
      /// Builds the viewer groupings. The employee grouping gets a footer-styled total, and the
      /// week grouping shows WeekStr, is indented by INDENT and has a subtotal. Only the detailed
      /// layout adds a date grouping, shown in the DateCol column with an unlabelled sum.
      /// </summary>
      private List<DataGrouping> CreateGroups(List<ColSummary> colSummaries, TabularDescriptor descriptor, bool summary)
      {
         TimeSheetOptions options = OptionsModel as TimeSheetOptions;

         List<DataGrouping> groupings = new List<DataGrouping>();
         //Displays the name group and summaries the entire list
         TabularReportGrouping empGroup = new TabularReportGrouping(TimeSheetHelper.PROP_EMPNAME);
         empGroup.Style = options.CreateTextualStyle(RowType.FooterRow);
         ReportSummary overallSum = new ReportSummary(SimplyLanguage.Instance.GetString(LangSimplyNW.FILE_TIMERPTS, LangSimplyNW.ID_TBR_TOTAL), empGroup.Style, colSummaries);
         empGroup.AddSummary(overallSum);
         groupings.Add(empGroup);

         //Displays the week group and summaries that week
         TabularReportGrouping weekGroup = new TabularReportGrouping(TimeSheetHelper.PROP_WEEK, TimeSheetHelper.PROP_WEEKSTR, 0);
         ReportSummary weekSum = new ReportSummary(SimplyLanguage.Instance.GetString(LangSimplyNW.FILE_TIMERPTS, LangSimplyNW.ID_TBR_SUBTOT), colSummaries);
         weekGroup.AddSummary(weekSum);
         weekGroup.Indent = INDENT;
         groupings.Add(weekGroup);

         //If detailed 0> then add a date group which summaries each entire date
         if (!summary)
         {
            TabularReportGrouping dateGroup = new TabularReportGrouping(TimeSheetHelper.PROP_DATE);
            List<TableColumn> grCol = new List<TableColumn>();
            grCol.Add(descriptor.GetColumnByID(DateCol));
            ReportSummary date2Sum = new ReportSummary(colSummaries);
            dateGroup.AddSummary(date2Sum);
            dateGroup.GroupColumns = grCol;
            groupings.Add(dateGroup);
         }

         return groupings;
      }
   }
}
