/*
 * Supplies the display viewer for the account reconciliation journal entry report. The builder's
 * CreateReportDataViewerInstance returns it, while export uses the plain
 * InMemJourEntriesReportViewer. It changes two things from that base viewer. Group rows are built
 * as JourEntryDispGroupTableRowInfo, and the additional-info row, which carries the AdditionalDate
 * and AdditionalField values set in CreateRawData, always starts at column 0.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports;

namespace Simply.Domain.Reports.JourEntriesReports.InMemAcctRecJourEntriesReport
{
    public partial class InMemAcctRecJourEntriesReportBuilder :
        InMemJourEntriesReportBuilderBase
    {
        private class InMemAcctRecJourEntriesReportViewer :
            InMemJourEntriesReportViewer
        {
            public InMemAcctRecJourEntriesReportViewer(RawData rawData,
                DataViewerDescriptor descriptor) :
                base(rawData, descriptor)
            {
            }

            protected override JourEntriesReportViewerBase.AdditionalInfoRowInfo CreateAddInfoRowInfo(List<TableColumn> colsToDispFooter, TableRowInfo rowInfo, TabularReportViewer viewer)
            {
                return new InMemAcctRecJourAdditionalInfoRowInfo(colsToDispFooter, rowInfo, viewer);
            }

            /// <summary>
            /// Group rows here belong to the single RecId grouping from CreateGroups, so one header
            /// row covers the bank line and its offset line.
            /// </summary>
            protected override GroupTableRowInfo CreateGroupTableRowInfo(int origRowIdx,
                int grpIdx, short colIdx, TabularReportViewer viewer)
            {
                return new JourEntryDispGroupTableRowInfo(origRowIdx, grpIdx, colIdx, viewer);
            }

            /// <summary>
            /// The new modifier hides the base viewer's nested row-info class of the same name.
            /// </summary>
            protected new class InMemAcctRecJourAdditionalInfoRowInfo : AdditionalInfoRowInfo
            {
                public InMemAcctRecJourAdditionalInfoRowInfo(List<TableColumn> colsToDispFooter, TableRowInfo rowInfo,
                    TabularReportViewer viewer)
                    : base(colsToDispFooter, rowInfo, viewer)
                {
                }

                /// <summary>
                /// Fixed at 0 whatever the column count, unlike the base viewer, which switches to
                /// 1 once four or more columns are displayed.
                /// </summary>
                protected override int AddInfoRowInfoColumnIndex
                {
                    get
                    {
                        // this depends on the DataGrouping data for this report.
                        return 0;
                    }
                }

                /// <summary>
                /// Since the index is a constant 0, this is always true, so the additional-info
                /// text may always spill into the neighbouring cells.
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

        #region Constructor
        /// <summary>
        /// Empty, because all report setup happens through the overridden builder members.
        /// </summary>
        public InMemAcctRecJourEntriesReportBuilder()
        {
        } // end InMemAcctRecJourEntriesReportBuilder
        #endregion Constructor
    } // end InMemAcctRecJourEntriesReportBuilder
} // end Simply.Domain.Reports.JourEntriesReports.InMemAcctRecJourEntriesReport
