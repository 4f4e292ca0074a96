/*
 * Viewer for in-memory journal entry reports, used for export by the account reconciliation
 * builder and as the base of its display viewer. It turns off drill-down and builds footers from
 * the first three displayed columns. It places the additional-info row in column 0 or 1 depending
 * on how many columns are displayed.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;

namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{
    public class InMemJourEntriesReportViewer :
        JourEntriesReportViewerBase
    {
        public InMemJourEntriesReportViewer(RawData rawData,
            DataViewerDescriptor descriptor) :
            base(rawData, descriptor)
        {
        }

        /// <summary>
        /// Returns null for every point, so no cell in this report can be drilled into.
        /// </summary>
        public override ReportItemEventArgs HasDrill(int x, int y)
        {
            return null;
        }

        protected override List<TableColumn> GetColumnsForDisplayFooter()
        {
            // GetRange throws if fewer than three columns are displayed, so at least three must be
            // visible.
            return GetDisplayedColumns().GetRange(0, 3);
        }

        protected override JourEntriesReportViewerBase.AdditionalInfoRowInfo CreateAddInfoRowInfo(List<TableColumn> colsToDispFooter, TableRowInfo rowInfo, TabularReportViewer viewer)
        {
            return new InMemJourAdditionalInfoRowInfo(colsToDispFooter, rowInfo, viewer);
        }

        protected new class InMemJourAdditionalInfoRowInfo : AdditionalInfoRowInfo
        {
            public InMemJourAdditionalInfoRowInfo(List<TableColumn> colsToDispFooter, TableRowInfo rowInfo, TabularReportViewer viewer)
                : base(colsToDispFooter, rowInfo, viewer)
            {
            }

            /// <summary>
            /// For example, three displayed columns give index 0, and five give index 1.
            /// </summary>
            protected override int AddInfoRowInfoColumnIndex
            {
                get
                {
                    // this depends on the JourEntriesReportColumns.ReportsOption for this report.
                    if (TabularViewer.GetDisplayedColumns().Count < 4)
                    {
                        return 0;
                    }
                    return 1;
                }
            }

            /// <summary>
            /// True only when fewer than four columns are displayed, since only then is the index
            /// 0.
            /// </summary>
            protected override bool AllowCellsOverlap
            {
                get
                {
                    return AddInfoRowInfoColumnIndex == 0;
                }
            }
        }
    }
}
