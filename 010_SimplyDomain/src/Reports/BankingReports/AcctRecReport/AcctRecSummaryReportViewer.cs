/*
 * Builds the account reconciliation summary report by reworking the rows that the base viewer
 * generates. After each base call adds a group header or total row, these overrides read the
 * group's record and remove, replace or restyle the last generated rows. Section headers get a
 * balance-forward row in front of them, and some entry-type headers are dropped. Section and
 * book-balance totals gain running-balance rows, underlines and formulas in column 3. SectionStart
 * is shared state: header handling sets it, and total handling uses it as the first row of each
 * total formula, so a section's header must be handled before its totals.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;
using St = Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    public class AcctRecSummaryReportViewer : AcctRecReportViewerBase
    {
        #region AcctRecSummaryReportViewer constructor
        /// <summary>
        /// Constructor for the AcctRecSummaryReportViewer class
        /// </summary>
        /// <param name="rawData">Raw Data Source</param>
        /// <param name="descriptor">Tabular Descriptor for the Report</param>
        /// <param name="options">Configuration options for the report</param>
        public AcctRecSummaryReportViewer(RawData rawData, DataViewerDescriptor descriptor, AcctRecOptionsModel options) : base(rawData, descriptor, options)
        {
        }
        #endregion


        /// <summary>
        /// The new balance row takes ExportIdStart and Indent from the row it replaces or precedes,
        /// so it keeps the same export position and indentation. GroupExportIdStart is set to the
        /// group index. prevrowInfo must not be null, because its fields are read straight away.
        /// </summary>
        protected SumRptGroupBalanceRowInfo CreateSumRptGroupBalanceRowInfo(TableRowInfo prevrowInfo, int origRowIdx, int grpIdx, Int16 colIdx, TabularReportViewer viewer, double balance, bool oldGL)
        {
            var rowInfo = new SumRptGroupBalanceRowInfo(origRowIdx, grpIdx, colIdx, viewer, balance, oldGL);
            rowInfo.ExportIdStart = prevrowInfo.ExportIdStart;
            rowInfo.GroupExportIdStart = grpIdx;
            rowInfo.Indent = prevrowInfo.Indent;
            return rowInfo;
        }

        // Build the report
        protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            TableRowInfo rowInfo = base.CreateDetailRowInfo(rawDataIdx);
            // Each detail row in the summary report drops column 3.
            rowInfo.ColumnsToInclude.Remove(3);  //remove description for summary reports
            return rowInfo;
        }


        protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
        {

            // The base adds this group's header first, so the last entry in GeneratedRowInfos is
            // that header when the branches below run.
            base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);

            TabularReportGrouping brGrouping =
                Descriptor.Groupings[groupIdx] as TabularReportGrouping;

            // Special processing for group headers
            // We handle the following conditions differently for in this part of the report
            // 1 - Bank rec heading
            // 2 - The before the date and outstanding group headings need to be re-positioned
            // 3 - The Dep/with, book and bank group headings need to be removed if the same as their own section title
            AcctRecSummaryReportRecord record = RawData.GetData(rawDataIdx) as AcctRecSummaryReportRecord;

            // The reconciliation heading uses the dates, comment and posted flag of the group's
            // first record.
            if (brGrouping.Property == "SortedBrId")
            {
                AddBankRecHeading(record.StatStart, record.StatEnd, record.DatePosted, record.BrSummComment, record.Posted);
            }
            else if (brGrouping.Property == "SectionType")
            {
                // The new section header is moved so that a balance-forward row holding BalFwd
                // comes just before it. For Sect_OldGL the header is not added back, so only the
                // balance row remains. Example: with 10 rows, the header is at index 9,
                // SectionStart becomes 9, the balance row takes index 9 and the header moves to
                // index 10.
                if (GeneratedRowInfos.Count > 0)
                {
                    GroupTableRowInfo prevrowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as GroupTableRowInfo;
                    SumRptGroupBalanceRowInfo rowInfo = CreateSumRptGroupBalanceRowInfo(prevrowInfo, rawDataIdx, groupIdx, (Int16)groupIdx, this, record.BalFwd.Amount, (record.SectionType == AcctRecSummaryReportRecordBase.Sect_OldGL ? true : false));
                    SectionStart = GeneratedRowInfos.Count - 1; // -1 because we have not added the row yet.

                    GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                    AddGeneratedRowInfo(rowInfo);
                    if (record.SectionType != AcctRecSummaryReportRecordBase.Sect_OldGL)
                    {
                        AddGeneratedRowInfo(prevrowInfo);
                    }
                }
            }
            else if (brGrouping.Property == "EntryType")
            {
                if ((record.EntryType == AcctRecSummaryReportRecordBase.Entry_Bank) ||
                    (record.EntryType == AcctRecSummaryReportRecordBase.Entry_BookBal) ||
                    (record.EntryType == AcctRecSummaryReportRecordBase.Entry_Adj))
                {
                    // For bank, book-balance and adjustment entries, the row just before the new
                    // entry header is removed.
                    if (GeneratedRowInfos.Count > 0)
                        GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 2);
                }

                if ((record.EntryType == AcctRecSummaryReportRecordBase.Entry_DpWd) ||
                    (record.EntryType == AcctRecSummaryReportRecordBase.Entry_BookBal) ||
                    (record.EntryType == AcctRecSummaryReportRecordBase.Entry_Adj))
                {
                    // For deposit/withdrawal, book-balance and adjustment entries, the header
                    // itself is removed. Book-balance and adjustment entries lose both rows, bank
                    // entries keep their header, and deposit/withdrawal entries lose only the
                    // header.
                    if (GeneratedRowInfos.Count > 0)
                        GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                }
            }


        }

        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            // The base total is added first; a negative group index gets no further handling.
            if (groupIdx >= 0)
            {
                TabularReportGrouping grouping = (TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping);
                // The group's last record decides the handling, at index startDataId + count - 1.
                AcctRecSummaryReportRecord record =
                                RawData.GetData(startDataId + count - 1) as AcctRecSummaryReportRecord;

                //Group-specific manipulation for totals
                if (grouping.Property == "EntryType")
                {
                    // The total row is taken before the row ahead of it is removed, so it is still
                    // the last row afterwards. Its formula is cleared so the adjustment total
                    // keeps its summed value.
                    if (record.EntryType == AcctRecSummaryReportRecordBase.Entry_Adj)
                    {
                        if (GeneratedRowInfos.Count > 0)
                        {
                            TotalTableRowInfo prvrowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TotalTableRowInfo;
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 2);
                            prvrowInfo.FormulaLookup = null;
                        }
                    }
                    else if (record.SectionType == AcctRecSummaryReportRecordBase.Sect_OldGL)  //pre-11000 transactions for date posted filter - opening group
                    {
                        if (GeneratedRowInfos.Count > 0)
                        {
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                        }
                    }
                    else if ((record.EntryType == AcctRecSummaryReportRecordBase.Entry_BookBal) &&
                        (record.AcctType == AcctRecSummaryReportRecordBase.Acct_GenLed)) //bank rec entry totals - closing group
                    {
                        // The row before the total is removed. The total is then replaced by a
                        // balance row holding RunningBal, whose column-3 formula spans from
                        // SectionStart to the row before the total. SectionStart then moves to the
                        // new row. Example: with 8 rows after the removal, the formula covers
                        // SectionStart..6 and the new row and SectionStart both land at index 7.
                        if (GeneratedRowInfos.Count > 0)
                        {
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 2);
                            TotalTableRowInfo prvrowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TotalTableRowInfo;
                            SumRptGroupBalanceRowInfo rowInfo = CreateSumRptGroupBalanceRowInfo(prvrowInfo, startDataId + count - 1, groupIdx, (Int16)groupIdx, this, record.RunningBal.Amount, false);
                            rowInfo.FormulaLookup = CreateFormulaForTotalColumn(SectionStart, GeneratedRowInfos.Count - 2, 3);
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                            AddGeneratedRowInfo(rowInfo);
                            SectionStart = GeneratedRowInfos.Count - 1; // -1 because we have not added the row yet.
                        }
                    }
                    else if ((record.EntryType == AcctRecSummaryReportRecordBase.Entry_DpWd) && 
                        (record.AcctType == AcctRecSummaryReportRecordBase.Acct_GenLed)) //adjusted checkbook balance
                    {
                        // The adjusted book balance total gets a single underline under column 3.
                        if (GeneratedRowInfos.Count > 0)
                        {
                            TotalTableRowInfo rowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TotalTableRowInfo;
                            rowInfo.ColsToUnderline.Add(3);
                            rowInfo.SingleUnderline = true;
                        }
                    }
                }
                else if (grouping.Property == "SectionType")
                {
                    // True when the report runs by reconciliation date and a posted record was
                    // posted after its statement end. With a null date on either side, the
                    // comparison is false.
                    bool bLaterPosted = (Opts.ReportByReconDate && record.Posted && record.DatePosted > record.StatEnd);

                    // The total row for Sect_OldGL is removed.
                    if (record.SectionType == AcctRecSummaryReportRecordBase.Sect_OldGL)
                    {
                        if (GeneratedRowInfos.Count > 0)
                        {
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                        }
                    }
                    else if ((record.Version < 11000) ||  //pre-11000 transactions for date posted filter - opening balance
                        (record.SectionType == AcctRecSummaryReportRecordBase.Sect_AfterEnd) ||  //transactions after end - total transactions after end
                        //have to get the following correct to avoid cases when lastRC reconciled later transactions
                        ((record.SectionType == AcctRecSummaryReportRecordBase.Sect_OutStand) && (record.AcctType == AcctRecSummaryReportRecordBase.Acct_FinInst) && (!bLaterPosted)) || //all outstanding checks and deposits
                        ((record.SectionType == AcctRecSummaryReportRecordBase.Sect_OnOrBefore) && (record.AcctType == AcctRecSummaryReportRecordBase.Acct_GenLed) && (!bLaterPosted))) //total checkbook entries
                    {
                        if (GeneratedRowInfos.Count > 0)
                        {
                            TotalTableRowInfo rowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TotalTableRowInfo;
                            rowInfo.ColsToUnderline.Add(3);
                            rowInfo.DoubleUnderline = true;
                        }
                    }

                    // Every section except Sect_OldGL has its total computed as a column-3 formula
                    // from SectionStart to the row before the total. When an entry-type total in
                    // the same section has already moved SectionStart, the formula starts from
                    // that balance row.
                    if (record.SectionType != AcctRecSummaryReportRecordBase.Sect_OldGL)
                    {
                        TotalTableRowInfo rowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TotalTableRowInfo;
                        rowInfo.FormulaLookup = CreateFormulaForTotalColumn(SectionStart, GeneratedRowInfos.Count - 2, 3);
                    }
                }
            }
        }
    }
}
