/*
 * Base viewer for account reconciliation reports. It extends the tabular report viewer with the
 * options model it was built with and a section start row that subclasses can read or replace.
 * AddBankRecHeading writes a fixed block above the data: three labelled date rows, a comment row
 * and a reconciled or not-reconciled status row, then one blank row. CreateFormulaForTotalColumn
 * turns a data-relative row span into a total formula for one column, offset by the rows that come
 * before the data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.BankingReports.AcctRecReport;
using Simply.Domain.Utility;
using IDataReader = System.Data.IDataReader;

// TFS 1978

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    public class AcctRecReportViewerBase : TabularReportViewer
    {
        private AcctRecOptionsModel m_options;
        /// <summary>
        /// Only reached through SectionStart; this class never sets it, so it stays 0 until a
        /// subclass assigns it.
        /// </summary>
        private int m_sectionStart;

        public AcctRecReportViewerBase(RawData rawData,
                            DataViewerDescriptor descriptor,
                            AcctRecOptionsModel options)
            : base(rawData, descriptor)
        {
            m_options = options;
        }

        protected AcctRecOptionsModel Opts
        {
            get
            {
                return m_options;
            }
            set
            {
                m_options = value;
            }
        }

        protected int SectionStart
        {
            get
            {
                return m_sectionStart;
            }
            set
            {
                m_sectionStart = value;
            }
        }

        /// <summary>
        /// Add the standard banking labels and dates above the top line
        /// </summary>
        protected void AddBankRecHeading(DateTime? statStart, DateTime? statEnd, 
            DateTime? datePosted, String comment, bool posted)
        {
            String statSta = SimplyLanguage.Instance.GetString("Brec", "BR_RPTSTARTDATE");
            String statEn = SimplyLanguage.Instance.GetString("Brec", "BR_RPTENDDATE");
            String dateP = SimplyLanguage.Instance.GetString("Brec", "BR_RPTRECONDATE");

            // Picks the status label from the posted flag: true gives the reconciled text and
            // false gives the not-reconciled text.
            String postedOrNo = SimplyLanguage.Instance.GetString("Brec",
                posted ? "BR_RPTRECONCILED" : "BR_RPTNOTRECONCILED");

            // Each date row pairs a localized label with the caller's date and uses the detail-row
            // style from the options; a null date is passed through as given.
            this.AddGeneratedRowInfo(new BankRecDatesHdrRowInfo(statSta, statStart, Opts.CreateTextualStyle(RowType.DetailRow), 0));
            this.AddGeneratedRowInfo(new BankRecDatesHdrRowInfo(statEn, statEnd, Opts.CreateTextualStyle(RowType.DetailRow), 0));
            this.AddGeneratedRowInfo(new BankRecDatesHdrRowInfo(dateP, datePosted, Opts.CreateTextualStyle(RowType.DetailRow), 0));


            // The comment row is added as given, even when it is empty.
            this.AddGeneratedRowInfo(new AdditionalRowInfo(comment, Opts.CreateTextualStyle(RowType.DetailRow), 0));
            // The status row uses the label-row style, not the detail style, so it is drawn
            // differently from the rows above it.
            this.AddGeneratedRowInfo(new AdditionalRowInfo(postedOrNo, Opts.CreateTextualStyle(RowType.LabelRow), 0));

            // One blank row separates this heading block from the report's top line.
            AddBlankRows(1);
        }

        /// <summary>
        /// Create a total fomula for the current report viewer
        /// </summary>
        /// <param name="startRow">start row for the formula</param>
        /// <param name="endRow">end row for the formula</param>
        /// <param name="colId">the column id for this formula</param>
        /// <returns></returns>
        protected Dictionary<int, Formula> CreateFormulaForTotalColumn(int startRow, int endRow, int colId) 
        {
            // startRow and endRow count from the first data row, so RowsBeforeData is added to
            // both to reach sheet rows. For example, with 8 rows before the data, rows 0 to 4
            // become 8 to 12. The map has a single entry keyed by colId.
            return new Dictionary<int, Formula>() 
            {               
                {
                    colId, new TotalFormula(this.FormulaCellMap,
                        SubTotalFormula.SubTotals.Total,
                        startRow + this.RowsBeforeData(),
                        endRow + this.RowsBeforeData(),
                        colId)
                }
            };
        }
    }
}
