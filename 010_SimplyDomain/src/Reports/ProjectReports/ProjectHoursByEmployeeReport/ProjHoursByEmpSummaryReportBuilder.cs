/*
 * Builds the summary variant. Loaded rows are turned into ProjHoursByEmpReportData, rows sharing a
 * project and employee are merged into one, and the result is sorted by employee name. The
 * descriptor groups rows by project name, with a total row summing every numeric column. Clicking
 * a project header drills to that project's detail with the summary's employee selection kept,
 * while clicking a row drills to that project and employee. When any loaded row lacked hour
 * allocation, a note row is appended to the viewer.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Reports;
using System.Text;
using System.Data;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectHoursByEmployeeReport
{
    public class ProjHoursByEmpSummaryReportBuilder : ProjHoursByEmpReportBuilder
    {
        protected override RawData CreateRawData()
        {
            // Reset before loading, because CreateReportDataViewerInstance reads this flag after
            // the raw data is built.
            AnyNonHourlyAllocatedData = false;
            UpdateProgress(0);
            IBasicList occ = GetReportData();
            List<ProjHoursByEmpReportData> list = new List<ProjHoursByEmpReportData>();
            List<object> objList = new List<object>();
            // Progress counts two steps per row: one in the conversion loop below and one in
            // SumRptDataByEmployee.
            RecCount = occ.Count * 2;
            foreach (ProjHoursByEmpRptData data in occ)
            {
                // On abort, the rows converted so far are still merged and returned.
                if (IsAborted)
                {
                    break;
                }
                CalculateAndUpdateProgress();
                ProjHoursByEmpReportData item = new ProjHoursByEmpReportData(data);
                if (!item.IsHourAllocated)
                {
                    AnyNonHourlyAllocatedData = true;
                }
                list.Add(item);
            }
            // Leaves one row per project and employee pair.
            list = SumRptDataByEmployee(list);
            foreach (ProjHoursByEmpReportData rptData in list)
            {
                objList.Add(rptData);
            }
            ListData data2 = new ListData(objList);
            // Sorting is by employee name; the project grouping comes from the descriptor.
            data2.Sort.Add(new DataSort(new PropertySort("EmployeeName")));

            return data2;
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor baseDescriptor = base.CreateDescriptor() as TabularDescriptor;
            // Sums are built from the base descriptor's columns before grouping, so every numeric
            // column gets a group total.
            List<ColSummary> summaryCols = CreateSummaryCols(baseDescriptor);
            baseDescriptor.Groupings = CreateGroups(summaryCols);
            return baseDescriptor;
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn column = null;
            // IDs 1, 2, 4 and 5 map to fixed properties. Any other ID becomes an hour column that
            // calls GetIncomeHours with the column ID as the list index, so ID 6 shows regular
            // hours.
            switch (col.ID)
            {
                case 1:
                    column = ConvertToTextColumn(col, "EmployeeName");
                    break;
                case 2:
                    column = ConvertToTextColumn(col, "Note");
                    break;
                case 4:
                    column = ConvertToDoubleColumn(col, "Expense");
                    break;
                case 5:
                    column = ConvertToIncomeHoursColumn(col, "TotalHours");
                    break;
                default:
                    column = ConvertToIncomeHoursColumn(col, String.Empty);
                    (column as ProjHoursByEmpColumn).DataValue = new ColumnMethodValue("GetIncomeHours", new object[] { col.ID });
                    break;
            }
            // Applied to every column, including the text and expense columns.
            column.Sortable = false;
            return column;
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Group 0 with data is the project header; passing 0 as the employee ID makes the
            // detail options keep the summary's employee selection.
            if (0 == e.Group && e.Data != null)
            {
                // drill on group header 
                ProjHoursByEmpReportData data = e.Data as ProjHoursByEmpReportData;
                if (data != null)
                {
                    return new DrillDownToProjHoursByEmpDetail(data.ProjectId, 0);
                }
            }
            else if (-1 != e.Row && e.Data != null)
            {
                ProjHoursByEmpReportData data = e.Data as ProjHoursByEmpReportData;
                if (data != null)
                {
                    return new DrillDownToProjHoursByEmpDetail(data.ProjectId, data.EmployeeId);
                }
            }
            // Clicks that match neither case fall back to the base behaviour.
            return base.GetDrillDownInfoForArgs(e);
        }

        protected override void AddReportNotes(ReportDataViewer viewer)
        {
            base.AddReportNotes(viewer);
            string noteText = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_SUM_NONHRALLOCATIONS");
            // Added after the data rows, using the detail row style.
            viewer.AddReportRow(noteText, Options.CreateTextualStyle(RowType.DetailRow));
        }

        private List<DataGrouping> CreateGroups(List<ColSummary> colSummaries)
        {
            List<DataGrouping> list = new List<DataGrouping>();
            // A single level-0 grouping on ProjectName, repeated across horizontal pages; its
            // total row carries the sums from CreateSummaryCols.
            TabularReportGrouping grouping = new TabularReportGrouping("ProjectName", "ProjectName", 0);
            grouping.Style = Options.CreateTextualStyle(RowType.LabelRow);
            grouping.RepeatHorizontal = true;
            string totalString = SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_TOTAL");
            ReportSummary summary = new ReportSummary(totalString, grouping.Style, colSummaries);
            summary.DoubleLineAfter = true;
            grouping.AddSummary(summary);
            list.Add(grouping);
            return list;
        }

        /// <summary>
        /// Merges rows into one per project and employee pair; for example, two rows for the same
        /// pair with 2 and 5 hours become one row with 7. A null list yields an empty list.
        /// </summary>
        private List<ProjHoursByEmpReportData> SumRptDataByEmployee(List<ProjHoursByEmpReportData> origDataList)
        {
            List<ProjHoursByEmpReportData> dataList = new List<ProjHoursByEmpReportData>();
            if (origDataList == null)
            {
                return dataList;
            }
            // Outer key is the project ID, inner key the employee ID.
            Dictionary<int, Dictionary<int, ProjHoursByEmpReportData>> projEmpMap = new Dictionary<int,Dictionary<int,ProjHoursByEmpReportData>>();
            foreach (ProjHoursByEmpReportData data in origDataList)
            {
                CalculateAndUpdateProgress();
                if (projEmpMap.ContainsKey(data.ProjectId))
                {
                    Dictionary<int, ProjHoursByEmpReportData> empMap = new Dictionary<int, ProjHoursByEmpReportData>();
                    // The new dictionary created above is replaced by the stored one for this
                    // project.
                    if (!projEmpMap.TryGetValue(data.ProjectId, out empMap))
                    {
                        continue;
                    }
                    // The first row for a new employee under a known project goes into a fresh row
                    // holding only the IDs, so all its values come from AddSummaryData.
                    ProjHoursByEmpReportData sumData = new ProjHoursByEmpReportData();
                    if (empMap.ContainsKey(data.EmployeeId))
                    {
                        if (!empMap.TryGetValue(data.EmployeeId, out sumData))
                        {
                            continue;
                        }
                        // Removed here and re-added below, so one Add call serves both the
                        // existing and the new case.
                        empMap.Remove(data.EmployeeId);
                    }
                    else
                    {
                        // First instance. Initialize
                        sumData.ProjectId = data.ProjectId;
                        sumData.EmployeeId = data.EmployeeId;
                    }
                    sumData.AddSummaryData(data);
                    empMap.Add(sumData.EmployeeId, sumData);
                }
                else
                {
                    Dictionary<int, ProjHoursByEmpReportData> empMap = new Dictionary<int, ProjHoursByEmpReportData>();
                    // The first row for a new project is stored as it is and becomes the
                    // accumulator, so later rows for that pair add into this same object.
                    empMap.Add(data.EmployeeId, data);
                    projEmpMap.Add(data.ProjectId, empMap);
                }
            }
            // Every project's merged rows are flattened into one list; CreateRawData sorts them
            // afterwards.
            foreach (int key in projEmpMap.Keys)
            {
                Dictionary<int, ProjHoursByEmpReportData> empMap = new Dictionary<int, ProjHoursByEmpReportData>();
                if (projEmpMap.TryGetValue(key, out empMap))
                {
                    foreach (ProjHoursByEmpReportData rptData in empMap.Values)
                    {
                        dataList.Add(rptData);
                    }
                }
            }
            return dataList;
        }
    }
}
