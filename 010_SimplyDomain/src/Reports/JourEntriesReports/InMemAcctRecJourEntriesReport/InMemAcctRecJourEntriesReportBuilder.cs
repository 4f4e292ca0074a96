using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Domain.Reports.JourEntriesReports.InMemAcctRecJourEntriesReport
{
    public partial class InMemAcctRecJourEntriesReportBuilder :
        InMemJourEntriesReportBuilderBase
    {
        /// <summary>
        /// The detail indent equals the date column plus two column gaps, so detail lines start
        /// after the group's date.
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                return CalcColWidthInPts(JourEntriesReportColumnsLite.JEDateColWidth +
                    2 * ColumnGap);
            }
        } // end DetailIndent

        /// <summary>
        /// Text, spreadsheet and web exports use the plain InMemJourEntriesReportViewer, not the
        /// display viewer.
        /// </summary>
        protected override bool UseExportViewer
        {
            get { return true; }
        }

        // Can use OptionsModel as NonNullOptionsModel;  This case would
        // be useful for a bank that may swap out an Options Model 
        // when Close is pressed on a dialog.  That doesn't happen
        // here.
        private InMemAcctRecJourEntriesReportOptions InMemAcctRecJourEntriesReportOptions
        {
            get
            {
                // Null if OptionsModel is another type; all later uses would then throw.
                return OptionsModel as InMemAcctRecJourEntriesReportOptions;
            } // end get
        } // end InMemAcctRecJourEntriesReportOptions

        protected override ReportDataViewer CreateReportDataViewerInstance(
            RawData data, TabularDescriptor descriptor)
        {
            return new InMemAcctRecJourEntriesReportViewer(data, descriptor);
        }

        protected override TabularReportViewer CreateExportViewer(RawData data,
            DataViewerDescriptor descriptor)
        {
            return new InMemJourEntriesReportViewer(data, descriptor);
        }

        protected override string BuildReportTitle()
        {
            DateFormat dateFormat = new DateFormatReport();
            string justDate = dateFormat.FormatDate(InMemAcctRecJourEntriesReportOptions.ReportDate);
            return base.BuildReportTitle() + " " + justDate;
        } // end BuildReportTitle

        protected override List<Sage.Simply.DataViewerFramework.Domain.DataViewers.DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = new List<DataGrouping>();

            // Rows are grouped by RecId, so the bank line and its matching line of one entry form
            // one group.
            TabularReportGrouping group = new TabularReportGrouping("RecId");
            TableColumn JEDateCol = new DateColumn(-1, "", "JEDate",
                CalcColWidthInPts(JourEntriesReportColumnsLite.JEDateColWidth));
            JEDateCol.HeaderAlign = Sage.Simply.DataViewerFramework.Domain.HAlign.Left;
            JEDateCol.DataAlign = Sage.Simply.DataViewerFramework.Domain.HAlign.Left;
            JEDateCol.Hidden = false;
            JEDateCol.SortState = Sage.Simply.DataViewerFramework.Domain.SortState.Unsorted;
            JEDateCol.IsPrimarySort = false;
            TableColumn sourceCol = new TextColumn(-1, "", "SourceDispString",
                CalcColWidthInPts(JourEntriesReportColumnsLite.JESourceColWidth));
            sourceCol.HeaderAlign = Sage.Simply.DataViewerFramework.Domain.HAlign.Left;
            sourceCol.DataAlign = Sage.Simply.DataViewerFramework.Domain.HAlign.Left;
            sourceCol.Hidden = false;
            sourceCol.SortState = Sage.Simply.DataViewerFramework.Domain.SortState.Unsorted;
            sourceCol.IsPrimarySort = false;
            TableColumn commentCol = new TextColumn(-1, "", "RecordName",
                CalcColWidthInPts(JourEntriesReportColumnsLite.JERecordNameColWidth));
            commentCol.HeaderAlign = Sage.Simply.DataViewerFramework.Domain.HAlign.Left;
            commentCol.DataAlign = Sage.Simply.DataViewerFramework.Domain.HAlign.Left;
            commentCol.Hidden = false;
            commentCol.SortState = Sage.Simply.DataViewerFramework.Domain.SortState.Unsorted;
            commentCol.IsPrimarySort = false;

            // Column order in the group header is date, source, then comment.
            group.GroupColumns = new List<TableColumn>(3);
            group.GroupColumns.Add(JEDateCol);
            group.GroupColumns.Add(sourceCol);
            group.GroupColumns.Add(commentCol);

            group.Style = OptionsModel.CreateTextualStyle(Sage.Simply.DataTypes.RowType.TotalRow);
            groups.Add(group);

            return groups;
        } // end CreateGroups

        protected override RawData CreateRawData()
        {
            List<object> listOData = new List<object>();
            BRSum summaryInfo = InMemAcctRecJourEntriesReportOptions.SummaryInfo;

            CurrencyInfo currencyInfo = null;
            // Only the out currency is used; it stays null for a non-foreign account, which breaks
            // ShowForeign amounts.
            AccountListRecMgr.Instance.IsForeignAccount(summaryInfo.AcctNum, ref currencyInfo);
            IBasicList incomeLines = summaryInfo.IncomeJEs;
            IBasicList expenseLines = summaryInfo.ExpenseJEs;
            // save last rec line of group - need to update with additional info on certain rec lines
            JourEntriesRptRecord lastGroupFirstRptRecord = null;
            JourEntriesRptRecord lastGroupLastRptRecord = null;
            int lineNum = 0;

            // add income rec lines
            foreach (BRSumJE brSumJE in incomeLines)
            {
                // Type 0 is income, 1 expense and 2 the adjustment. lineNum runs on across all
                // calls, so ids stay unique and ordered.
                lineNum = AddRecordLinesForOne(listOData, lineNum, 0, summaryInfo,
                     brSumJE, currencyInfo, ref lastGroupFirstRptRecord,
                     ref lastGroupLastRptRecord);
            } // end foreach

            // add expense rec lines
            foreach (BRSumJE brSumJE in expenseLines)
            {
                lineNum = AddRecordLinesForOne(listOData, lineNum, 1, summaryInfo,
                    brSumJE, currencyInfo, ref lastGroupFirstRptRecord,
                    ref lastGroupLastRptRecord);
            } // end foreach

            // The adjustment entry is always added last, so when it is non-empty it becomes the
            // last group.
            lineNum = AddRecordLinesForOne(listOData, lineNum, 2, summaryInfo,
                summaryInfo.JEAdjust, currencyInfo, ref lastGroupFirstRptRecord,
                ref lastGroupLastRptRecord);

            // set additional info flags for the last group the last two rec lines are the last group being added
            if (lastGroupFirstRptRecord != null)
            {
                JourEdit je = InMemAcctRecJourEntriesReportOptions.JourEdit;
                // this will show the additioanl info on the last group record
                lastGroupFirstRptRecord.AdditionalDate = je.DateComment2;
                lastGroupFirstRptRecord.AdditionalField = je.Comment2;
                lastGroupFirstRptRecord.ShowAdditionalInfo = true;
                if (lastGroupLastRptRecord != null)
                {
                    lastGroupLastRptRecord.AdditionalDate = je.DateComment2;
                    lastGroupLastRptRecord.AdditionalField = je.Comment2;
                    lastGroupLastRptRecord.ShowAdditionalInfo = true;
                }
            }

            ListData listData = new ListData(listOData);
            // Sorting by AcctLineNum keeps income, expense and adjustment in the order they were
            // added.
            listData.Sort.Add(new DataSort(new PropertySort("AcctLineNum")));
            return listData;
        } // end CreateRawData

        private void SetRecordLineCommon(JourEntriesRptRecord rptRecord, BRSumJE brSumJE)
        {
            // Posting dates are moved into open periods in this order: last year before the
            // current date, before conversion, last-year window, this year before conversion, then
            // future or missing dates.
            DateTime? theDate = brSumJE.Posted;

            if (theDate != null && CompOther.Instance.HaveLYFiscal &&
                CompOther.Instance.AllowPostLY() &&
                (SimplyBaseDate.IsLesserThan(theDate, Company.Instance.CDateLY) &&
                SimplyBaseDate.IsGreaterEqualTo(theDate, Company.Instance.FiscalStartLY) ||
                SimplyBaseDate.IsLesserThan(theDate, Company.Instance.FiscalStartLY)))
            {
                // If the posted transaction occurs before the Current Date in the Previous
                // Fiscal Year, then put it on that date.
                theDate = Company.Instance.CDateLY;
            }
            // Post Transactions in Last Year
            else if (theDate != null && CompOther.Instance.HaveLYFiscal &&
                CompOther.Instance.AllowPostLY() &&
                SimplyBaseDate.IsLesserThan(theDate, Company.Instance.ConversionDate) &&
                SimplyBaseDate.IsGreaterEqualTo(theDate, Company.Instance.FiscalStart))
            {
                // If the posted transaction occurs between the conversion date and the 1st of
                // the fiscal year, then put it in the conversion date.
                theDate = Company.Instance.ConversionDate;
            }
            else if (theDate != null && CompOther.Instance.HaveLYFiscal &&
                CompOther.Instance.AllowPostLY() &&
                SimplyBaseDate.IsLesserThan(theDate, Company.Instance.FiscalStart) &&
                SimplyBaseDate.IsGreaterEqualTo(theDate, Company.Instance.CDateLY))
            {
                // If the posted transaction occurs between the Current Date in the Previous
                // Fiscal Year and the 1st of the fiscal year, then keep the posted date.
            }
            else if (theDate != null &&
                (SimplyBaseDate.IsLesserThan(theDate, Company.Instance.ConversionDate) &&
                SimplyBaseDate.IsGreaterEqualTo(theDate, Company.Instance.FiscalStart) ||
                SimplyBaseDate.IsLesserThan(theDate, Company.Instance.FiscalStart)))
            {
                // If the posted transaction occurs between the conversion date and the 1st of
                // the fiscal year, then put it in the conversion date.  Or if the date is earlier
                // than the fiscal start date.
                theDate = Company.Instance.ConversionDate;
            }
            // if post to future is unchecked and date is in the future, or there is no date,
            // then use the session date.
            else if (SimplyBaseDate.IsGreaterThan(theDate, CompShared.Instance.SessionDate) ||
                null == theDate)
            {
                // With future posting allowed, a future date is kept; a missing date always
                // becomes the session date.
                if (false == CompOther.Instance.PostFuture || null == theDate)
                {
                    theDate = CompShared.Instance.SessionDate;
                }
            }

            rptRecord.JEDate = theDate;
            rptRecord.Source = brSumJE.Source;
            rptRecord.RecordName = brSumJE.Comment;
        }

        private void SetRecordLineAmounts(JourEntriesRptRecord rptRecord, 
            int type, IAcctNum acctNum, double amount, CurrencyInfo currencyInfo, 
            double exchRate, bool bankLine)
        {
            rptRecord.AcctNumString = acctNum.GetNumberString();
            rptRecord.AcctDesc = acctNum.GetDescriptionString();

            // Expense lines start negative. The sign flips for a bank line on a non-debit account,
            // or an opposite line on a debit account, so the two lines land on opposite sides.
            int sign = (type == 1) ? -1 : 1; // 2 = new accts
            // if bankline set sign by normal account type of the bank line
            if (bankLine && !AccountRanges.Instance.IsDebitType(acctNum))
            {
                sign *= -1;
            }
            else if (!bankLine && AccountRanges.Instance.IsDebitType(acctNum))
            {
                // the type sign has to be flipped if the bank line is a debit type account
                sign *= -1;
            }
            amount *= sign;

            if (InMemAcctRecJourEntriesReportOptions.ShowForeign)
            {
                rptRecord.CurrId = currencyInfo.ID;
                rptRecord.ExchangeRate = exchRate;
                rptRecord.ShowExchangeRate = true;
                // The foreign amount is stored unsigned; the home amount is the signed value times
                // the rate, e.g. -100 at 1.25 gives -125.
                rptRecord.ForeignAmount = new Money(MiscDll.Fabs(amount), currencyInfo);
                amount *= exchRate;
            } // end if ShowForeign

            double debit = 0.0;
            double credit = 0.0;

            // this will turn amount from one side to two sides weither positive or negative
            AccountRanges.Instance.AccumulateCreditDebit(acctNum, amount,
                ref debit, ref credit);
            rptRecord.Debits = debit;
            rptRecord.Credits = credit;
            // If this is a credit line, indent ... otherwise not.
            if(rptRecord.Credits!=0)
            {
                // Credit lines get a two-space indent on the description, so any nonzero credit
                // shows indented.
                rptRecord.AcctDesc = "  " + rptRecord.AcctDesc;
            }
        }

        private int AddRecordLinesForOne(List<object> data, int lineNum, int type,
            BRSum brSum, BRSumJE brSumJE, CurrencyInfo currencyInfo, 
            ref JourEntriesRptRecord lastGroupFirstRptRecord, 
            ref JourEntriesRptRecord lastGroupLastRptRecord)
        {
            // A zero amount or a blank source adds nothing and leaves the last-group references as
            // they were.
            if (brSumJE.Amt != 0.0 && brSumJE.Source.Trim() != string.Empty)
            {
                // don't allow add line when source string is empty, which basically
                // means this is an empty row used just for formatting the list of income
                // and expense lines.

                // only multiline groups have a recid (see grouping specification for report)
                int recId = lineNum;
                // this line deals the JourEntriesRptRecord using the amount when the acct num is used. (Bank Accts)
                JourEntriesRptRecord firstRptRec = new JourEntriesRptRecord();
                firstRptRec.RecId = recId;
                firstRptRec.AcctLineNum = lineNum++;
                SetRecordLineCommon(firstRptRec, brSumJE);
                SetRecordLineAmounts(firstRptRec, type, brSum.AcctNum, brSumJE.Amt, currencyInfo,
                    brSumJE.ExchRate, true);

                data.Add(firstRptRec);

                // this condition deals with the second JourEntriesRptRecord is not null and
                // uses the reference acctnum
                JourEntriesRptRecord lastRptRec = null;
                AcctNum acctNum = brSumJE.AcctNum;
                // An account id of 0 means no matching account, so the entry gets only the bank
                // line.
                if (acctNum.AcctNumAsID != 0)
                {
                    lastRptRec = new JourEntriesRptRecord();
                    lastRptRec.RecId = recId;
                    lastRptRec.AcctLineNum = lineNum++;
                    SetRecordLineCommon(lastRptRec, brSumJE);
                    IAcctNum refAcctNum = VersionFactoryDomainData.Instance.CreateAccountNum(
                        brSumJE.AcctNum.AcctNumAsID, brSumJE.DeptId);
                    SetRecordLineAmounts(lastRptRec, type, refAcctNum, brSumJE.Amt, currencyInfo, brSumJE.ExchRate,
                        false);

                    data.Add(lastRptRec);
                } // end if
                lastGroupFirstRptRecord = firstRptRec;
                // Null when the entry had only the bank line; CreateRawData checks for that.
                lastGroupLastRptRecord = lastRptRec;
            } // end if

            return lineNum;
        } // end AddRecordLinesForOne
    } // end InMemAcctRecJourEntriesReportBuilder
} // end Simply.Domain.Reports.JourEntriesReports.InMemAcctRecJourEntriesReport
