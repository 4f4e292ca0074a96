/*
 * Base for journal entry report builders. It maps report column IDs to columns bound to
 * JourEntriesRptRecord properties, and it builds a descriptor from the subclass's groups plus one
 * report summary. It can also build and cache a second viewer for text, Excel and HTML export.
 * CreateColumnForID must run before CreateDescriptor, because it fills the debit and credit column
 * fields that subclass summaries read.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Domain.Reports.JourEntriesReports
{
    public abstract class JourEntriesReportBuilderBase : ReportBuilderDrillToReport
    {
        /// <summary>
        /// These values are matched against SimplyReportColumn.ID in CreateColumnForID. Debit and
        /// credit are protected so that subclass summaries can refer to them.
        /// </summary>
        private const int AccntNumberColId = 0;
        private const int AccntDescColId = 1;
        private const int ProjNameAndNumColId = 2;
        private const int FAmountColId = 3;
        private const int ProjFAmountColId = 4;
        protected const int DebitColId = 5;
        protected const int CreditColId = 6;
        private const int ProjAmountColId = 7;

        /// <summary>
        /// Lazily built in GetExportViewer and reset to null in InitBeforeBuild, so each build gets
        /// a fresh export viewer.
        /// </summary>
        private TabularReportViewer m_exportViewer;

        protected DoubleColumn m_debitCol;

        protected DoubleColumn m_creditCol;

        protected abstract List<DataGrouping> CreateGroups();

        protected abstract List<ColSummary> CreateSummaryCols();

        /// <summary>
        /// While false, GetExportViewer always returns the main Viewer.
        /// </summary>
        protected virtual bool UseExportViewer
        {
            get { return false; }
        }

        protected override bool InitBeforeBuild()
        {
            if (base.InitBeforeBuild())
            {
                m_exportViewer = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only text, Excel and HTML exports use the separate viewer, built once per build. Every
        /// other type, or a builder with UseExportViewer false, gets the main Viewer.
        /// </summary>
        public override ReportDataViewer GetExportViewer(EXPORTTYPE type)
        {
            if (UseExportViewer)
            {
                if (type == EXPORTTYPE.TEXT || type == EXPORTTYPE.EXCEL ||
                    type == EXPORTTYPE.HTML)
                {
                    if (m_exportViewer == null)
                    {
                        // Wrapping Viewer.RawData means the export viewer reads the same rows as
                        // the displayed report instead of building the data again.
                        ReferenceRawData data = new ReferenceRawData(Viewer.RawData);
                        // CreateDescriptor is called again here, so CreateGroups and
                        // CreateSummaryCols rerun and the export viewer gets its own groupings and
                        // summary.
                        m_exportViewer = CreateExportViewer(data, CreateDescriptor());
                        if (m_exportViewer != null)
                        {
                            m_exportViewer.DetailIndent = DetailIndent;
                        }
                        m_exportViewer.PageSetupInfo = Report.PageSetupInfo;
                        // Initialization and the page footer are added before CreateStructure, so
                        // the structure is laid out with them.
                        InitDataViewer(m_exportViewer);
                        AddPageFooter(m_exportViewer);
                        m_exportViewer.CreateStructure();
                    }
                    return m_exportViewer;
                }
            }
            return Viewer;
        }

        /// <summary>
        /// Builders that set UseExportViewer to true must override this to return a viewer.
        /// </summary>
        protected virtual TabularReportViewer CreateExportViewer(RawData data,
            DataViewerDescriptor descriptor)
        {
            return null;
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;

            // This replaces any groupings the parent descriptor set with only those from
            // CreateGroups.
            descriptor.Groupings = new List<DataGrouping>();
            descriptor.Groupings.AddRange(CreateGroups());

            ReportSummary summaryInfo =
                new ReportSummary(CreateSummaryCols());
            // The summary gets a line before it and is shown even when the report has just one
            // item.
            summaryInfo.SingleLineBefore = true;
            summaryInfo.SuppressForSingleItem = false;
            descriptor.AddReportSummary(summaryInfo);

            return descriptor;
        }

        /// <summary>
        /// An ID with no case returns null.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tableColumn = null;
            switch (col.ID)
            {
                case AccntNumberColId:
                    tableColumn = ConvertToTextColumn(col, "AcctNumString");
                    break;
                case AccntDescColId:
                    tableColumn = ConvertToTextColumn(col, "AcctDesc");
                    break;
                case DebitColId:
                    // Keeps a reference in m_debitCol for CreateSummaryCols, and ExportZeroString
                    // is set so zero values are written in exports too.
                    tableColumn = m_debitCol = ConvertToDoubleColumn(col, "Debits", "-");
                    (tableColumn as DoubleColumn).ExportZeroString = true;
                    break;
                case CreditColId:
                    // Kept in m_creditCol for the credit total in CreateSummaryCols.
                    tableColumn = m_creditCol = ConvertToDoubleColumn(col, "Credits", "-");
                    (tableColumn as DoubleColumn).ExportZeroString = true;
                    break;
                case FAmountColId:
                    // Bound to ForeignAmount, which SetRecordLineAmounts fills only when
                    // ShowForeign is set.
                    tableColumn = ConvertToMoneyColumn(col, "ForeignAmount", "");
                    (tableColumn as MoneyColumn).ShowOnlyForeign = false;
                    (tableColumn as MoneyColumn).ShowSymbol = true;
                    (tableColumn as DoubleColumn).ExportZeroString = true;
                    break;
                case ProjAmountColId:
                    tableColumn = ConvertToDoubleColumn(col, "ProjAmt", "-");
                    (tableColumn as DoubleColumn).ExportZeroString = true;
                    break;
                case ProjNameAndNumColId:
                    tableColumn = ConvertToTextColumn(col, "ProjNameWithDash");
                    break;
                case ProjFAmountColId:
                    tableColumn = ConvertToMoneyColumn(col, "ProjForeignAmt", "");
                    (tableColumn as MoneyColumn).ShowOnlyForeign = false;
                    (tableColumn as MoneyColumn).ShowSymbol = true;
                    (tableColumn as DoubleColumn).ExportZeroString = true;
                    break;
            }
            return tableColumn;
        }
    }
}
