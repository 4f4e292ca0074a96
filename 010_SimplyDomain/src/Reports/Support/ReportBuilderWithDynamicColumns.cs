/*
 * Report builder whose tables can carry dynamic columns, each tied to a parent report column by
 * ID. Before a build it regenerates the dynamic columns from the current options. It creates a
 * viewer that supports dynamic columns. When column states are saved back from the viewer, it
 * copies each child column's width onto its parent. When it later builds double columns, each
 * child takes the parent's width again, so all children of a parent stay the same width across
 * sessions.
 */
using System;
using System.Collections.Generic;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using SimplyAlert = Simply.Domain.Utility;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Domain.Data;
using Simply.Domain.Reports.BankingReports;

namespace Simply.Domain.Reports.Support
{
    public class ReportBuilderWithDynamicColumns : ReportBuilderDrillToReport
    {
        protected override ReportDataViewer CreateReportDataViewerInstance(
                RawData data,
                TabularDescriptor descriptor)
        {
            SimplyDynamicTabularReportViewer viewer = new SimplyDynamicTabularReportViewer(data, descriptor);
            return viewer;
        }

        /// <summary>
        /// Returns false without touching widths if the base update fails. Widths are read from the
        /// builder's stored Viewer, cast to TabularReportViewer.
        /// </summary>
        public override bool UpdateColumnStatesFromReportViewer(ReportOptionsData reportOptions, ReportDataViewer viewer)
        {

            if (!base.UpdateColumnStatesFromReportViewer(reportOptions, viewer))
            {
                return false;
            }

            ReportColumns reportAllCols = Report.ReportColumnsColl[0] as ReportColumns;
            TabularReportViewer viewerStored = Viewer as TabularReportViewer;

            List<TableColumn> viewerCols = viewerStored.GetOrigColumns();
            // Each parent is updated once, from its first dynamic child in viewer order. For
            // example, if children A and B of parent 10 measure 12 and 15 characters, parent 10
            // gets 12.
            List<int> doneParentIDs = new List<int>(1);

            foreach (TableColumn tableCol in viewerCols)
            {
                IDynamicColumn ss = tableCol as IDynamicColumn;
                // Columns that are not dynamic, or that have a negative parent ID, are left alone.
                if (ss != null && ss.ParentColumnId >= 0 && !doneParentIDs.Contains(ss.ParentColumnId))
                {
                    SimplyReportColumn parentCol = reportAllCols.GetColumnByID(ss.ParentColumnId) as SimplyReportColumn;
                    if (parentCol != null)
                    {
                        parentCol.ColCharWidth = CalcColWidthInChars(tableCol);
                    }
                    doneParentIDs.Add(ss.ParentColumnId);
                }
            }

            return true;
        }

        protected Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn ConvertToDynamicDoubleColumn(
                                    SimplyDynamicReportColumn col,
                                    string propertyName)
        {
            // A parent ID of -1 means the column has no parent and keeps its own width. Otherwise
            // the parent's stored width is copied first, so CalcColWidthInPts uses it.
            if (col.ParentColumnId != -1)
            {
                ReportColumns reportAllCols = Report.ReportColumnsColl[0] as ReportColumns;
                SimplyReportColumn parentCol = reportAllCols.GetColumnByID(col.ParentColumnId) as SimplyReportColumn;
                col.ColCharWidth = parentCol.ColCharWidth;
            }
            DynamicDoubleColumn newCol = new DynamicDoubleColumn(
                            col.ID, 
                            col.Header, 
                            propertyName,
                            CalcColWidthInPts(col),
                            col.ParentColumnId,
                            col.ArrayIndex);
            AddAdditionalDoubleInfo(col, newCol, null);
            return newCol;
        }

        protected override bool InitBeforeBuild()
        {
            // Dynamic columns are cleared and rebuilt from the options before the base
            // initialization, so each build reflects the options in force at that moment.
            ReportDynamicColumns reportDynamicCols = OptionsModel.ReportColumnsColl[0] as ReportDynamicColumns;
            reportDynamicCols.ResetDynamicColumns();
            reportDynamicCols.AddDynamicColumns(OptionsModel);

            return base.InitBeforeBuild();
        }
    }
}
