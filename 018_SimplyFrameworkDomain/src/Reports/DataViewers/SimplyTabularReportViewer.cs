using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using System;
using System.IO;

namespace Simply.Framework.Domain.Reports.DataViewers
{
    /// <summary>
    /// Simply Tabular Report Viewer.
    /// </summary>
    public class SimplyTabularReportViewer : TabularReportViewer
    {
        private IProgress m_progress;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rawData"></param>
        /// <param name="descriptor"></param>
        public SimplyTabularReportViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }

        /// <summary>
        /// The Simply progress to connect to this viewer.  Used by the (modeless) report progress and run in a thread.
        /// </summary>
        public IProgress Progress
        {
            set { m_progress = value; }
        }

        /// <summary>
        /// Determine whether the Columns are able to be sorted.
        /// </summary>
        /// <param name="columnID"> the columnID </param>
        /// <param name="sortState"> sortstate </param>
        /// <returns> true if columns are allow to be sorted. else false </returns>
        public override bool CanSortColumn(int columnID, SortState sortState)
        {
            // Counts the columns that already have a sort, to detect a multi-column sort.
            int count = 0;
            foreach (TableColumn col in this.GetOrigColumns())
            {
                if (col.SortState != SortState.Unsorted)
                {
                    count++;
                }
            }

            // When more than one column is sorted, or an additional sort is set, sorting this
            // column clears them, so the user must answer YES.
            if (count > 1 || (base.AdditionalSort != null && base.AdditionalSort.Count > 0))
            {
                SimplyMessage msg = new SimplyMessage(SimplyMessageId.NONE, "NET_ReportFramework", "COLHEADPROMPTCLRSORT");
                if (SimplySystem.Instance.AlertInstance.AskAlert(msg) != AlertResult.YES)
                {
                    return false;
                }
            }

            return true;
        }

        public override void Print(string documentName)
        {
            try
            {
                // Any printing failure becomes a stop alert instead of an exception to the caller.
                base.Print(documentName);
            }
            catch (Exception)
            {
                SimplyMessage msg = new SimplyMessage(SimplyMessageId.CANCEL, "Print", "PRINTNOHDC");
                SimplySystem.Instance.AlertInstance.StopAlert(msg);
            }
        }

        public override void PrintPreview(IPrintPreview printPreview, string documentName)
        {
            try
            {
                base.PrintPreview(printPreview, documentName);
            }
            catch (Exception)
            {
                SimplyMessage msg = new SimplyMessage(SimplyMessageId.CANCEL, "Print", "PRINTNOHDC");
                SimplySystem.Instance.AlertInstance.StopAlert(msg);
            }
        }

        public override void Export(EXPORTTYPE exportType, string fileName, IReportProgress progress)
        {
            try
            {
                // Only IOException, such as a file that cannot be opened, is turned into an alert;
                // other errors still propagate.
                base.Export(exportType, fileName, progress);
            }
            catch (IOException)
            {
                SimplyMessage msg = new SimplyMessage(SimplyMessageId.ERROR, "Export", "EXPCANNOTOPENMSG");
                SimplySystem.Instance.AlertInstance.StopAlert(msg);
            }
        }

        /// <summary>
        /// This function can be overriden to provide the cancel functionality
        /// REMARK: This was overwritten to allow progress information to be shown in the stand alone progress
        /// </summary>
        /// <param name="progress"> </param>
        /// <returns> </returns>
        protected override bool CheckStatus(int progress)
        {
            // When a standalone progress is attached it takes over from the base progress and its
            // abort flag cancels row formatting.
            if (m_progress != null)
            {
                m_progress.SetProgress((int)SimplyTabularReport.REPORTPROGRESSTASKS.FORMATROWS, progress);
                // Returns false to stop once the user has aborted.
                return !m_progress.IsAborted;
            }
            else
            {
                return base.CheckStatus(progress);
            }
        }

        protected override ExportDisplayInfo CreateExportDisplayInfo(EXPORTTYPE exportType, string fileName)
        {
            ExportDisplayInfo info = base.CreateExportDisplayInfo(exportType, fileName);
            // Export follows the spreadsheet language preference, not the interface language.
            int language = UserPreference.Instance.XLLang;
            if (exportType == EXPORTTYPE.Html)
            {
                // The HTML title is made from the first two page header lines; with fewer lines
                // the default title stays.
                if (this.GetPageHeaderInfo().Count >= 2)
                {
                    string headerFooterText = "";

                    headerFooterText = this.GetPageHeaderInfo()[0].Text + " - " + this.GetPageHeaderInfo()[1].Text;

                    HtmlDisplayInfo htmlInfo = info as HtmlDisplayInfo;
                    if (htmlInfo != null)
                    {
                        htmlInfo.Title = headerFooterText;
                    }
                }
                return info;
            }
            else if (exportType == EXPORTTYPE.CSV && language == (int)SimplyLanguage.LANGUAGE.FRENCH)
            {
                CSVDisplayInfo csvInfo = info as CSVDisplayInfo;
                if (csvInfo != null)
                {
                    // French CSV uses a semicolon, since the comma is the decimal separator in
                    // French number formats.
                    csvInfo.Delimiter = ';';
                }
            }
            return info;
        }
    }
}
