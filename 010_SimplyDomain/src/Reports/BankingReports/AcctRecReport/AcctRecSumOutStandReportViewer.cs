/*
 * Produces the outstanding-items summary view of an account reconciliation report.
 * AcctRecSumOutStandReportRecord turns a record's section and entry codes into localized headings
 * and total labels, and exposes them by property name. AcctRecSumOutStandReportViewer lets the
 * base viewer generate its group header and summary rows, then removes, replaces or restyles the
 * last generated row depending on the grouping property and the record's section. Balance-type
 * sections swap the framework header and total rows for balance rows. The index of the opening
 * balance row is saved in SectionStart by the header step, and the later summary step reads it to
 * build a column-9 total formula.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Data;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    [Serializable]
    public class AcctRecSumOutStandReportRecord : AcctRecDetailReportRecordBase
    {
        /// <summary>
        /// Section codes compared against SectionType. The headings, labels and row handling below
        /// treat them in groups: PriorStart, Current, CurrentGLAdj and AfterEnd are balance
        /// sections with an opening and closing balance. PriorStartGL, Discrepancy, CurrentGL,
        /// AfterEndGL, OldCurrent, OldGL and Adj appear only as a total line. Trans holds the
        /// itemized outstanding entries.
        /// </summary>
        public const short Sect_PriorStart = 0;
        public const short Sect_PriorStartGL = 1;
        public const short Sect_Discrepancy = 2;
        public const short Sect_Current = 3;
        public const short Sect_CurrentGL = 4;
        public const short Sect_CurrentGLAdj = 5;
        public const short Sect_OldCurrent = 6;
        public const short Sect_OldGL = 7;
        public const short Sect_Adj = 8;
        public const short Sect_AfterEnd = 9;
        public const short Sect_AfterEndGL = 10;
        public const short Sect_Trans = 11;

        /// <summary>
        /// Entry codes compared against EntryType. Any value other than Entry_Deposit gets the
        /// withdrawal text in the labels below.
        /// </summary>
        public const short Entry_Deposit = 0;
        public const short Entry_Withdrawal = 1;

        public AcctRecSumOutStandReportRecord(Sage.Simply.Domain.Entities.Reports.AcctRecSumInfoRptData acctrecsuminfoRptData, Sage.Simply.Domain.Entities.Reports.AcctRecDetRptData acctrecdetRptData, int currencyId)
            :base(acctrecsuminfoRptData, acctrecdetRptData, currencyId)
        {
        }

        public AcctRecSumOutStandReportRecord(Sage.Simply.Domain.Entities.Reports.AcctRecSumInfoRptData acctrecsuminfoRptData, Sage.Simply.Domain.Entities.Reports.AcctRecSumJERptData acctrecsumJERptData, int currencyId)
            :base(acctrecsuminfoRptData, acctrecsumJERptData, currencyId)
        {
        }

        /// <summary>
        /// Previous statement start and end dates. The viewer prints them in the header rows of
        /// each SortedBrId group, and null is allowed.
        /// </summary>
        private DateTime? m_dtPrevStatStart = null;
        public DateTime? PrevStatStart
        {
            get { return m_dtPrevStatStart; }
            set { m_dtPrevStatStart = value; }
        }

        private DateTime? m_dtPrevStatEnd = null;
        public DateTime? PrevStatEnd
        {
            get { return m_dtPrevStatEnd; }
            set { m_dtPrevStatEnd = value; }
        }

        /// <summary>
        /// Only PriorStart, Current, AfterEnd and CurrentGLAdj get a heading. Each one formats a
        /// localized template with a date: the statement start date for PriorStart and the
        /// statement end date for the others. Every other section returns an empty string.
        /// </summary>
        public override string SectionTypeHeading
        {
            get
            {
                if (SectionType == Sect_PriorStart)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRSTMT_BAL_FWD")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatStart));
                else if (SectionType == Sect_Current)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRENDBALANCE")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatEnd));
                else if (SectionType == Sect_AfterEnd)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRTRANS_AFTERDATE")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatEnd));
                else if (SectionType == Sect_CurrentGLAdj)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRCURBKBAL")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatEnd));
                else
                    return "";
            }
        }

        public override string SectionTypeTotalLabel
        {
            get
            {
                // Each section picks its own date to fill the template. PriorStart uses StatStart;
                // AfterEnd and AfterEndGL use DatePosted; PriorStartGL uses LastRC; OldGL passes
                // BookBal; the remaining dated sections use StatEnd. Discrepancy and Adj have
                // fixed text, and Trans falls through to an empty string.
                if (SectionType == Sect_PriorStart)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRADJBANK_BAL_FWD")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatStart));
                else if (SectionType == Sect_Discrepancy)
                    return Utility.SimplyLanguage.Instance.GetString("Brec", "BRDISCREPANCY");
                else if (SectionType == Sect_Current)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRADJBANK_BAL")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatEnd));
                else if (SectionType == Sect_AfterEnd)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRADJBANK_BAL_FWD")
                                            , Support.ReportMiscUtil.GetReportDateFormat(DatePosted));
                else if (SectionType == Sect_PriorStartGL)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRCURBKBAL")
                                            , Support.ReportMiscUtil.GetReportDateFormat(LastRC));
                else if (SectionType == Sect_CurrentGL)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRCURBKBAL")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatEnd));
                else if (SectionType == Sect_CurrentGLAdj)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRADJUSTED_BOOK_BALANCE_ATDATE")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatEnd));
                else if (SectionType == Sect_OldCurrent)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRENDBALANCE")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatEnd));
                else if (SectionType == Sect_OldGL)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRCURBKBAL")
                                            , Support.ReportMiscUtil.GetReportDateFormat(BookBal));
                else if (SectionType == Sect_Adj)
                    return Utility.SimplyLanguage.Instance.GetString("Brec", "BRADJUSTMENT_REQUIREDAST");
                else if (SectionType == Sect_AfterEndGL)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", "BRCURBKBAL")
                                            , Support.ReportMiscUtil.GetReportDateFormat(DatePosted));
                else
                    return "";
            }
        }

        public override string EntryTypeHeading
        {
            get
            {
                // Itemized transaction sections are the only ones with an entry heading, which
                // reads as outstanding deposits or outstanding withdrawals.
                if (SectionType == Sect_Trans)
                    return Utility.SimplyLanguage.Instance.GetString("Brec", EntryType == Entry_Deposit
                                                   ? "BROSTDDEPOSITS" : "BROSTDWITHDRAWALS");
                else
                    return "";
            }
        }

        public override string EntryTypeTotalLabel
        {
            get
            {
                // Balance sections get an add or subtract caption for their deposit and withdrawal
                // lines. PriorStart and AfterEnd include a date in theirs.
                if (SectionType == Sect_PriorStart)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", EntryType == Entry_Deposit
                                                   ? "BROSTDDEPOSITSBEFORE" : "BROSTDWITHDRAWALSBEFORE")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatStart));
                else if (SectionType == Sect_Current)
                    return Utility.SimplyLanguage.Instance.GetString("Brec", EntryType == Entry_Deposit ? "BRADDOSTDDEPOSITS" : "BRSUBOSTDWITHDRAWALS");
                else if (SectionType == Sect_CurrentGLAdj)
                    return Utility.SimplyLanguage.Instance.GetString("Brec", EntryType == Entry_Deposit ? "BR_ADDINCOME_NOTINCL" : "BR_SUBEXPENSE_NOTINCL");
                else if (SectionType == Sect_AfterEnd)
                    return string.Format(Utility.SimplyLanguage.Instance.GetString("Brec", EntryType == Entry_Deposit
                                                   ? "BROSTDDEPOSITSAFTER" : "BROSTDWITHDRAWALSAFTER")
                                            , Support.ReportMiscUtil.GetReportDateFormat(StatEnd));
                else if (SectionType == Sect_Trans)
                {
                    // A record that only stands in for an empty group header shows the heading
                    // text instead of a total caption.
                    if (IsGroupHeaderOnly)
                        return EntryTypeHeading;
                    return Utility.SimplyLanguage.Instance.GetString("Brec", EntryType == Entry_Deposit
                                                   ? "BRTOTAL_OSTD_DEPOSITS" : "BRTOTAL_OSTD_WITHDRAWALS");
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// The report groupings look up values by property name. These four names are routed to
        /// this class's overrides, and every other name goes to the base lookup.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "SectionTypeHeading": return SectionTypeHeading;
                case "SectionTypeTotalLabel": return SectionTypeTotalLabel;
                case "EntryTypeHeading": return EntryTypeHeading;
                case "EntryTypeTotalLabel": return EntryTypeTotalLabel;
            }
            return base.GetPropertyValue(property);
        }
    }

    /// <summary>
    /// Extends the base reconciliation viewer by changing the rows it has just generated. Each
    /// override first calls the base method and then works on the tail of GeneratedRowInfos, so it
    /// depends on the base having just appended the row it removes or replaces.
    /// </summary>
    public class AcctRecSumOutStandReportViewer : AcctRecReportViewerBase
    {
        public AcctRecSumOutStandReportViewer(RawData rawData, DataViewerDescriptor descriptor, AcctRecOptionsModel options)
            : base(rawData, descriptor, options)
        {
        }

        /// <summary>
        /// Builds a balance row that takes the export start and indent of the row it replaces, so
        /// it lines up with the surrounding rows. GroupExportIdStart is set to the group index.
        /// prevrowInfo must be non-null because its members are read.
        /// </summary>
        protected OutStdRptGroupBalanceRowInfo CreateOutStdRptGroupBalanceRowInfo(TableRowInfo prevrowInfo, int origRowIdx, int grpIdx, short colIdx, TabularReportViewer viewer, double balance, bool isHdr, bool showAsterisk)
        {
            return new OutStdRptGroupBalanceRowInfo(origRowIdx, grpIdx, colIdx, viewer, balance, isHdr, showAsterisk)
            {
				ExportIdStart = prevrowInfo.ExportIdStart,
				GroupExportIdStart = grpIdx,
				Indent = prevrowInfo.Indent,
			};
        }

        /// <summary>
        /// Drops column index 9 from detail rows, so that column is left blank on item lines and
        /// filled only on the balance rows the summary step adds.
        /// </summary>
        protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            Sage.Simply.DataViewerFramework.Domain.DataViewers.TableRowInfo detailrowInfo = base.CreateDetailRowInfo(rawDataIdx);
            RawData.GetData(rawDataIdx);
            detailrowInfo.ColumnsToInclude.Remove(9);//doing Remove code vs CopyFrom so we get all styles in those remaining columns
            return detailrowInfo;
        }

        protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
        {
            base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);

            // Reads the grouping and the first record of the group. The grouping is what decides
            // how the freshly generated header row is treated.
            TabularReportGrouping detgrp = Descriptor.Groupings[groupIdx] as TabularReportGrouping;

            AcctRecSumOutStandReportRecord rec = RawData.GetData(rawDataIdx) as AcctRecSumOutStandReportRecord;

            // The outermost reconciliation grouping adds the previous statement dates and then the
            // reconciliation heading, on top of the base header.
            if (detgrp.Property == "SortedBrId")
            {
                string startdate = Utility.SimplyLanguage.Instance.GetString("Brec", "BR_RPTPREVSTARTDATE");
                string enddate = Utility.SimplyLanguage.Instance.GetString("Brec", "BR_RPTPREVENDDATE");
                AddGeneratedRowInfo(new BankRecDatesHdrRowInfo(startdate, rec.PrevStatStart, Opts.CreateTextualStyle(RowType.CompanyNameRow), 0));
                AddGeneratedRowInfo(new BankRecDatesHdrRowInfo(enddate, rec.PrevStatEnd, Opts.CreateTextualStyle(RowType.CompanyNameRow), 0));
                AddBankRecHeading(rec.StatStart, rec.StatEnd, rec.DatePosted, rec.BrSummComment, rec.Posted);
            }
            else if (detgrp.Property == "SectionType")
            {
                // For balance sections the base header row is replaced by a header balance row
                // showing BalFwd, with no asterisk. For AfterEnd the base header is kept and the
                // balance row goes after it. SectionStart records where the balance row landed so
                // the closing total's formula can start there.
                if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_PriorStart ||
                    rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Current ||
                    rec.SectionType == AcctRecSumOutStandReportRecord.Sect_CurrentGLAdj ||
                    rec.SectionType == AcctRecSumOutStandReportRecord.Sect_AfterEnd
                )
                {
                    if (GeneratedRowInfos.Count > 0)
                    {
                        GroupTableRowInfo pi = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as GroupTableRowInfo;
                        // The header balance row's column index is the group index cast to short.
                        OutStdRptGroupBalanceRowInfo tabrowInfoAdded = CreateOutStdRptGroupBalanceRowInfo(pi, rawDataIdx, groupIdx, (short)groupIdx, this, rec.BalFwd.Amount, true, false);

                        if (rec.SectionType != AcctRecSumOutStandReportRecord.Sect_AfterEnd)
                        {
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                        }

                        AddGeneratedRowInfo(tabrowInfoAdded);
                        SectionStart = GeneratedRowInfos.Count - 1;
                    }
                }
                else if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_PriorStartGL ||
                         rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Discrepancy ||
                         rec.SectionType == AcctRecSumOutStandReportRecord.Sect_CurrentGL ||
                         rec.SectionType == AcctRecSumOutStandReportRecord.Sect_AfterEndGL ||
                         rec.SectionType == AcctRecSumOutStandReportRecord.Sect_OldCurrent ||
                         rec.SectionType == AcctRecSumOutStandReportRecord.Sect_OldGL ||
                         rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Adj
                )
                {
                    if (GeneratedRowInfos.Count > 0)
                    {
                        GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                    }
                }
            }
            else if (detgrp.Property == "EntryType")
            {
                // Within itemized sections the entry header stays unless the record is a
                // header-only placeholder.
                if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Trans)
                {
                    if (rec.IsGroupHeaderOnly)
                    {
                        if (GeneratedRowInfos.Count > 0)
                        {
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                        }
                    }
                }
                else
                {
                    // In non-itemized sections the entry header is dropped. For withdrawals the
                    // row before it is dropped as well.
                    if (GeneratedRowInfos.Count > 0)
                    {
                        GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);

                        if (rec.EntryType == AcctRecSumOutStandReportRecord.Entry_Withdrawal)
                        {
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Summary rows are reshaped after the base adds its total row. The record used is the last
        /// one in the group: with startDataId 10 and count 4 it is record 13, whose RunningBal and
        /// Amount hold the group's closing figures.
        /// </summary>
        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);

            // Only real groupings are reshaped; a negative group index gets the base output
            // unchanged.
            if (groupIdx >= 0)
            {
                TabularReportGrouping detgrp = TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping;

                AcctRecSumOutStandReportRecord rec = RawData.GetData(startDataId + count - 1) as AcctRecSumOutStandReportRecord;

                if (detgrp.Property == "SectionType")
                {
                    if (GeneratedRowInfos.Count > 0)
                    {
                        // The base total row is removed here. Its export id and indent are carried
                        // over to the replacement row, and itemized sections get no replacement.
                        TotalTableRowInfo pi = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TotalTableRowInfo;
                        GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);

                        if (rec.SectionType != AcctRecSumOutStandReportRecord.Sect_Trans)
                        {
                            // OldGL and Discrepancy totals carry an asterisk, and all other
                            // balance totals do not.
                            bool doTopHdrAsterisk = false;

                            if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_OldGL ||
                                rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Discrepancy
                            )
                            {
                                doTopHdrAsterisk = true;
                            }

                            OutStdRptGroupBalanceRowInfo tabrowInfoAdded = CreateOutStdRptGroupBalanceRowInfo(pi, startDataId + count - 1, groupIdx, (short)groupIdx, this, rec.RunningBal.Amount, false, doTopHdrAsterisk);

                            // Most closing balances get a double underline on column 9.
                            // Discrepancy, OldGL and Adj do not.
                            if (rec.SectionType != AcctRecSumOutStandReportRecord.Sect_Discrepancy &&
                                rec.SectionType != AcctRecSumOutStandReportRecord.Sect_OldGL &&
                                rec.SectionType != AcctRecSumOutStandReportRecord.Sect_Adj
                            )
                            {
                                List<int> colsToUnderline = new List<int>();
                                colsToUnderline.Add(9);
                                tabrowInfoAdded.ColsToUnderline = colsToUnderline;
                                tabrowInfoAdded.DoubleUnderline = true;
                            }

                            // For balance sections column 9 gets a formula from SectionStart to
                            // the last row above the new one. For example, with SectionStart 5 and
                            // nine rows left after the removal, the formula covers rows 5 to 8 and
                            // the new balance row becomes row 9.
                            if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_PriorStart ||
                                rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Current ||
                                rec.SectionType == AcctRecSumOutStandReportRecord.Sect_CurrentGLAdj ||
                                rec.SectionType == AcctRecSumOutStandReportRecord.Sect_AfterEnd
                            )
                            {
								tabrowInfoAdded.FormulaLookup = CreateFormulaForTotalColumn(SectionStart, GeneratedRowInfos.Count - 1, 9);

							}

                            AddGeneratedRowInfo(tabrowInfoAdded);
                        }
                        else
                        {
                            if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Trans && rec.EntryType == AcctRecSumOutStandReportRecord.Entry_Withdrawal)
                            {
                                pi.ColsToUnderline.Remove(9);
                            }
                        }

                        //add a blank row after the book balance sections
                        if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_PriorStartGL || rec.SectionType == AcctRecSumOutStandReportRecord.Sect_CurrentGL || rec.SectionType == AcctRecSumOutStandReportRecord.Sect_AfterEndGL)
                        {
                            AddBlankRows(1);
                        }
                    }
                }
                else if (detgrp.Property == "EntryType")
                {
                    // Entry totals inside balance sections become balance rows showing the
                    // record's Amount with the asterisk on. The copied fields match what
                    // CreateOutStdRptGroupBalanceRowInfo copies.
                    if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_PriorStart ||rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Current ||rec.SectionType == AcctRecSumOutStandReportRecord.Sect_CurrentGLAdj ||rec.SectionType == AcctRecSumOutStandReportRecord.Sect_AfterEnd)
                    {
                        if (GeneratedRowInfos.Count > 0)
                        {
                            TotalTableRowInfo pi = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TotalTableRowInfo;

                            OutStdRptGroupBalanceRowInfo tabrowInfoAdded = new OutStdRptGroupBalanceRowInfo(startDataId + count - 1, groupIdx, (short)groupIdx, this, rec.Amount.Amount, false, true);
                            tabrowInfoAdded.ExportIdStart = pi.ExportIdStart;
                            tabrowInfoAdded.GroupExportIdStart = groupIdx;
                            tabrowInfoAdded.Indent = pi.Indent;
                            // The replaced total is removed only after its export id and indent
                            // have been read.
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                            AddGeneratedRowInfo(tabrowInfoAdded);
                        }
                    }
                    else if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_PriorStartGL || rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Discrepancy ||rec.SectionType == AcctRecSumOutStandReportRecord.Sect_CurrentGL ||rec.SectionType == AcctRecSumOutStandReportRecord.Sect_AfterEndGL ||rec.SectionType == AcctRecSumOutStandReportRecord.Sect_OldCurrent ||rec.SectionType == AcctRecSumOutStandReportRecord.Sect_OldGL ||rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Adj)
                    {
                        if (GeneratedRowInfos.Count > 0)
                        {
                            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                        }
                    }
                    else if (rec.SectionType == AcctRecSumOutStandReportRecord.Sect_Trans && rec.EntryType == AcctRecSumOutStandReportRecord.Entry_Withdrawal && rec.IsGroupHeaderOnly)
                    {
                        // For a header-only withdrawal group in an itemized section, the kept
                        // total row loses its underline on column 7.
                        Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalTableRowInfo pi = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalTableRowInfo;
					    pi.ColsToUnderline.Remove(7);
                    }
                }
            }
        }
    }
}
