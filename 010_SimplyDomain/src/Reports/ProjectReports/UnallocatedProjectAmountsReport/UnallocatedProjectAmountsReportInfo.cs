/*
 * Supplies the report-info class for the unallocated project amounts report and a group-row
 * renderer for its table. The report info is generic over its builder and column types and
 * overrides only sort-filter creation. The group-row renderer replaces the default cell for two
 * columns: the source column shows the row's combined source and comment text in a widened cell,
 * and the comment column gets no cell. Every other column falls back to the column's own cell
 * creation.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using System.Data;

namespace Simply.Domain.Reports.ProjectReports.UnallocatedProjectAmountsReport
{
    public class UnallocatedProjectAmountsReportInfo<BUILDER, COLS> : ReportInfoConcreteGeneric<BUILDER, COLS>
        where BUILDER : ReportBuilder, new()
        where COLS : ReportColumns, new()
    {
        public UnallocatedProjectAmountsReportInfo(ReportOptionsModel option, string exportNameFile, string exportNameID, string reportTitleFile, string reportTitleID, int reportID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        {
        }
        /// <summary>
        /// Each call returns a new UnallocatedProjectAmountsReportSortFilter.
        /// </summary>
        public override ReportSortFilter CreateReportSortFilter()
        {
            return new UnallocatedProjectAmountsReportSortFilter();
        }
    }

    public class UnallocatedDispGroupTableRowInfo : GroupTableRowInfo
    {
        public UnallocatedDispGroupTableRowInfo(int origRowIdx, int grpIdx, short colIdx, TabularReportViewer viewer)
            :base(origRowIdx, grpIdx, colIdx, viewer)
        {
        }

        /// <summary>
        /// Looks up the row's data through OrigRowIdx and identifies the column by the
        /// DisplayProperty of its ColumnPropertyValue. This assumes every column reaching here is a
        /// PropertyColumn whose DataValue is a ColumnPropertyValue, because both casts use as and
        /// are dereferenced without a null check.
        /// </summary>
        protected override CellComponent CreateCellForGroupTableColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
        {
            UnallocatedProjectAmountsReportData rowData = data.GetData(OrigRowIdx) as UnallocatedProjectAmountsReportData;
            ColumnPropertyValue colPropertyValue = (((col as PropertyColumn).DataValue) as ColumnPropertyValue);
            //Don't know why ColumnPropertyValue doesn't expose dataSourceColName, so I have to borrow DispalyProperty to keep
            //my code nice;
            if (colPropertyValue.DisplayProperty == "SourceDispString")
            {
                // Sets the width on col itself before returning the cell, so the wider source
                // column carries the combined source and comment text.
                col.Width = 1000;
                return new TextCell(rowData.SourceCommentDispString);                
            }
            else if (colPropertyValue.DisplayProperty == "Comment")
            {
                // Null means no cell is created for the comment column, because its text is
                // already shown in the source cell.
                return null;
            }
            // All other columns build their cell from the whole row object.
            return col.CreateCell(rowData);
        }
    }
}
