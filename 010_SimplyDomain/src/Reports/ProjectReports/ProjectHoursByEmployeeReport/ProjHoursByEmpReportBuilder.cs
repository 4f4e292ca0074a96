/*
 * Shared base for builders of this report: it loads the raw rows, creates the viewer, and supplies
 * helpers for sum summaries and hour columns. GetReportData loads rows one year at a time across
 * the selected date range, limited to the selected projects and employees and bounded by the
 * expense account range. Subclasses set AnyNonHourlyAllocatedData while building raw data.
 * CreateReportDataViewerInstance reads that flag afterwards to decide whether AddReportNotes runs,
 * so the flag must be set before the viewer is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectHoursByEmployeeReport
{
    public class ProjHoursByEmpReportBuilder : ReportBuilderDrillToReport
    {
        /// <summary>
        /// True once any loaded row has no hour allocation; subclasses reset it at the start of
        /// each build.
        /// </summary>
        private bool m_bAnyNonHourlyAllocation = false;

        protected ProjHoursByEmpReportOptions Options
        {
            get { return OptionsModel as ProjHoursByEmpReportOptions; }
        }

        protected bool AnyNonHourlyAllocatedData
        {
            get { return m_bAnyNonHourlyAllocation; }
            set { m_bAnyNonHourlyAllocation = value; }
        }

        protected override int DetailIndent
        {
            get { return 20; }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            ProjHoursByEmpReportViewer viewer = new ProjHoursByEmpReportViewer(data, descriptor);
            // Notes are added only when the viewer has rows and at least one loaded row lacked
            // hour allocation.
            if (viewer.RawData.Count() <= 0)
            {
                return viewer;
            }
            if (!AnyNonHourlyAllocatedData)
            {
                return viewer;
            }
            AddReportNotes(viewer);
            return viewer;
        }

        /// <summary>
        /// Hook for subclasses; the base version adds nothing, and the summary builder appends a
        /// note row here.
        /// </summary>
        protected virtual void AddReportNotes(ReportDataViewer viewer)
        {
        }

        /// <summary>
        /// Every DoubleColumn in the descriptor gets a SumSummary keyed by its column ID, and other
        /// column types get none. A descriptor with no numeric columns yields an empty list.
        /// </summary>
        protected List<ColSummary> CreateSummaryCols(TabularDescriptor descriptor)
        {
            List<ColSummary> colSummaries = new List<ColSummary>();
            foreach (TableColumn col in descriptor.Columns)
            {
                DoubleColumn dCol = col as DoubleColumn;
                if (null != dCol)
                {
                    colSummaries.Add(new SumSummary(dCol.ID, dCol));
                }
            }
            return colSummaries;
        }

        /// <summary>
        /// Builds a non-sortable hour column plus an alternate format, a clone of the column's
        /// format with "--" as its zero string. CreateCell uses that alternate format for rows
        /// without hour allocation.
        /// </summary>
        protected ProjHoursByEmpColumn ConvertToIncomeHoursColumn(SimplyReportColumn col, string propertyName)
        {
            ProjHoursByEmpColumn column = new ProjHoursByEmpColumn(col, propertyName, CalcColWidthInPts(col));
            DecFormat zeroFormat = CloneDecFormat(column.DecFormat);
            zeroFormat.ZeroString = "--";
            column.UnSpecifiedDecFormat = zeroFormat;
            column.Sortable = false;
            base.AddAdditionalHeaderInfo(col, column);
            return column;
        }

        protected virtual IBasicList GetReportData()
        {
            ProjHoursByEmpRptDataList occRptDataList = new ProjHoursByEmpRptDataList();

            // If either selection is empty, an empty list is returned without loading; the
            // options' OK button is disabled in that case as well.
            if (Options.ProjectCategory.SelectedItemIdList.Count <= 0 || Options.EmployeeCategory.SelectedItemIdList.Count <= 0)
            {
                return occRptDataList;
            }

            // The IDs of the expense range's start and end accounts are passed to every yearly
            // load as bounds.
            AcctNum sa = AccountRanges.Instance.ExpenseAccountRange.StartAcctNum; ;
            int startNum = sa.AcctNumAsID;
            int endNum = AccountRanges.Instance.ExpenseAccountRange.EndAcctNum.AcctNumAsID;

            // ReportYearUtil splits the range into years; each pass loads one year with the full
            // start and end dates and appends the rows. A range with zero years loads nothing.
            ReportYearUtil yrUtil = new ReportYearUtil(Options.DateRange.StartDate, Options.DateRange.EndDate);
            bool moreYears = yrUtil.NumYears > 0;
            while (moreYears)
            {
                ProjHoursByEmpRptDataList list = new ProjHoursByEmpRptDataList();
                list.Load(yrUtil.CurrentYear, Options.ProjectCategory.SelectedItemIdList, Options.EmployeeCategory.SelectedItemIdList, Options.DateRange.StartDate, Options.DateRange.EndDate, startNum, endNum);
                occRptDataList.AddRange(list);
                moreYears = yrUtil.ProceedToNextYear();
            }
            return occRptDataList;
        }

        #region ReportData
        /// <summary>
        /// Hour column whose cell format depends on whether the row's hours were allocated.
        /// </summary>
        protected class ProjHoursByEmpColumn : DoubleColumn
        {
            private DecFormat m_unSpecFormat;

            public ProjHoursByEmpColumn(SimplyReportColumn col, string property, int width)
                : base(col.ID, col.Header, property, width)
            {
            }

            public DecFormat UnSpecifiedDecFormat
            {
                get { return m_unSpecFormat; }
                set { m_unSpecFormat = value; }
            }

            public override CellComponent CreateCell(object obj)
            {
                DoubleCell cell = base.CreateCell(obj) as DoubleCell;
                // obj must be a ProjHoursByEmpReportData. For unallocated rows the cell takes
                // UnSpecifiedDecFormat, which is null until assigned, as
                // ConvertToIncomeHoursColumn does.
                if (!(obj as ProjHoursByEmpReportData).IsHourAllocated)
                {
                    // Set the dec format to unspecificed
                    cell.DecFormat = UnSpecifiedDecFormat;
                }
                return cell;
            }
        }
        #endregion
    }
}
