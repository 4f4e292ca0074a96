/*
 * Builds the sales receipts report rows. CreateRawData loads four payment lists by type, plus a
 * less-to-be-paid list, for the options' date range. WritePayments turns each payment list into
 * numbered groups, one per run of rows with the same card name, and pads any missing positive or
 * negative line with a zero record. One group counter is passed by reference through every call,
 * so group numbers keep rising across lists. Rows sort by GroupId and then Type, and
 * CreateDescriptor groups them by GroupId with per-group and report-wide sums over the columns
 * that CreateColumnForID stores.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Resources;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport
{
    public class SalesReceiptsReportBuilder : ReportBuilder
    {
        /// <summary>
        /// Uses an `as` cast, so it is null if the options model is another type; every date lookup
        /// in CreateRawData goes through it.
        /// </summary>
        protected SalesReceiptsOptionsModel Opts { get { return OptionsModel as SalesReceiptsOptionsModel; } }

        // Table columns
        private DoubleColumn m_numtransCol = null;
        /// <summary>
        /// Kept from CreateColumnForID so that CreateDescriptor can point its sum summaries at the
        /// same column objects; they stay null until those columns are created.
        /// </summary>
        private DoubleColumn m_amountCol = null;

        protected override int DetailIndent { get { return 5; } }

        /// <summary>
        /// Appends one record per row of dataList, then zero placeholder records, numbering groups
        /// from groupId + 1. On return groupId holds the last group number used, so the next call
        /// continues from there. Example: starting at 0 with payType 1 and rows (Visa, Type 1),
        /// (Visa, Type 2), (MC, Type 1), Visa becomes group 1 with both types, MC becomes group 2,
        /// one zero Type 2 record is added to group 2, and groupId ends at 2.
        /// </summary>
        private void WritePayments(ref List<object> data, SalesReceiptsRptDataList dataList, short payType, ref short groupId)
        {
            // These lists are indexed by group, starting at the first group made in this call:
            // whether a Type 1 or Type 2 row was seen, and the card name copied onto any
            // placeholder.
            List<bool> posDataCol = new List<bool>();
            List<bool> negDataCol = new List<bool>();
            List<string> ccNames = new List<string>();
            string lastCCName = null;
            // First group number this call can create; the padding loop below walks from here up
            // to the final groupId.
            short grpId = (short)(groupId + 1);

            if (dataList.Count > 0)
            {
                foreach (SalesReceiptsRptData sr in dataList)
                {
                    // A new group starts only when the name differs from the previous row's, so
                    // equal names merge only when they are adjacent in the list.
                    if (lastCCName != sr.CCName)
                    {
                        posDataCol.Add(1 == sr.Type);
                        negDataCol.Add(2 == sr.Type);
                        ccNames.Add(sr.CCName);
                        lastCCName = sr.CCName;
                        groupId++;
                    }
                    else
                    {
                        // Same group: fold this row's type into the group's flags so no
                        // placeholder is added later for a type already present.
                        posDataCol[posDataCol.Count - 1] = posDataCol[posDataCol.Count - 1] || (1 == sr.Type);
                        negDataCol[negDataCol.Count - 1] = negDataCol[negDataCol.Count - 1] || (2 == sr.Type);
                    }

                    SalesReceiptsReportRecord record = new SalesReceiptsReportRecord(sr, payType, groupId);
                    // Progress advances once per loaded row, which matches RecCount; the
                    // placeholder records below do not advance it.
                    CalculateAndUpdateProgress();
                    data.Add(record);
                }

            }
            else
            {
                // if there's no records, we have to create an artificial 0 record so that the group shows up in the report.
                // We don't do this for type SR.CR_MEMO
                if (3 != payType)
                {
                    // One empty-named group with both flags false, so the loop below adds zero
                    // rows for it.
                    posDataCol.Add(false);
                    negDataCol.Add(false);
                    ccNames.Add(string.Empty);
                    groupId++;
                }
            }

            // Write out the negative/positive summaries.
            int iOffset = 0;
            // Walks only the groups made in this call; if none were made (an empty credit-memo
            // list), grpId is already past groupId and nothing is added.
            while (grpId <= groupId)
            {
                if (posDataCol[iOffset] == false)
                {
                    SalesReceiptsRptData sr = new SalesReceiptsRptData();
                    sr.Type = 1;
                    sr.CCName = ccNames[iOffset];
                    sr.NumTran = 0;
                    sr.Amt = 0;
                    SalesReceiptsReportRecord record = new SalesReceiptsReportRecord(sr, payType, grpId);
                    data.Add(record);
                }

                // No zero negative row is added for payType 0, so an advance-sales group gets at
                // most a positive placeholder.
                if (negDataCol[iOffset] == false  && 0 != payType)
                {
                    SalesReceiptsRptData sr = new SalesReceiptsRptData();
                    sr.Type = 2;
                    sr.CCName = ccNames[iOffset];
                    sr.NumTran = 0;
                    sr.Amt = 0;
                    SalesReceiptsReportRecord record = new SalesReceiptsReportRecord(sr, payType, grpId);
                    data.Add(record);
                }

                grpId++;
                iOffset++;
            }
        }

        /// <summary>
        /// All five lists load before any are written, so RecCount holds the total of loaded rows.
        /// The WritePayments order fixes group numbering: charges, on-account, credit memos, then
        /// advance sales.
        /// </summary>
        protected override RawData CreateRawData()
        {
            SalesReceiptsRptDataList charges = new SalesReceiptsRptDataList();
            SalesReceiptsRptDataList onAccts = new SalesReceiptsRptDataList();
            SalesReceiptsRptDataList crMemos = new SalesReceiptsRptDataList();
            SalesReceiptsRptDataList advSales= new SalesReceiptsRptDataList();
            SalesReceiptsRptDataList lessToBePaid= new SalesReceiptsRptDataList();

            List<Object> data = new List<object>();

            short cDec = Currencies.Instance.GetHomeCurrencyDec();
            short groupId = 0;

            charges.LoadPayments(cDec, Opts.DateRange.StartDate, Opts.DateRange.EndDate, 1);
            onAccts.LoadPayments(cDec, Opts.DateRange.StartDate, Opts.DateRange.EndDate, 2);
            crMemos.LoadPayments(cDec, Opts.DateRange.StartDate, Opts.DateRange.EndDate, 3);
            advSales.LoadPayments(cDec, Opts.DateRange.StartDate, Opts.DateRange.EndDate, 0);
            lessToBePaid.LoadLessToBePaid(cDec, Opts.DateRange.StartDate, Opts.DateRange.EndDate);

            RecCount = charges.Count + onAccts.Count + crMemos.Count + advSales.Count + lessToBePaid.Count;

            WritePayments(ref data, charges, 1, ref groupId);
            WritePayments(ref data, onAccts, 2, ref groupId);
            WritePayments(ref data, crMemos, 3, ref groupId);
            WritePayments(ref data, advSales, 0, ref groupId);
            // Less-to-be-paid rows get no group of their own. They reuse the last group number,
            // which is the last advance-sales group, with the amount negated and Type 3, so they
            // sort after that group's Type 1 and 2 rows.
            foreach (SalesReceiptsRptData sr in lessToBePaid)
            {
                sr.Amt = -(sr.Amt);
                SalesReceiptsReportRecord record = new SalesReceiptsReportRecord(sr, 0, groupId);
                record.Type = 3;
                CalculateAndUpdateProgress();
                data.Add(record);
            }

            ListData retval = new ListData(data);
            // The default order is GroupId and then Type, which keeps each group's rows together
            // for the grouping in CreateDescriptor.
            retval.Sort = CreateNonColumnSort(-1 ,false);
            return retval;
        }

        /// <summary>
        /// Only sortID -1 yields sort keys; any other ID returns an empty list. Both keys use the
        /// same direction.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            List<DataSort> retval = new List<DataSort>();
            DataSort.SORT_DIRECTION dir =
                descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
            switch (sortID)
            {
                case -1:
                    retval.Add( new DataSort(new PropertySort("GroupId"), dir));
                    retval.Add(new DataSort(new PropertySort("Type"), dir));

                    // Default sort order, because of groups.
                    break;
            
            }
            
            return retval;
        }

        /// <summary>
        /// Binds each column ID to a record property name; an unlisted ID returns null. The two
        /// numeric columns are also stored for the summaries.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn retval = null;
            
            switch (col.ID)
            {
                case SalesReceiptsReportColumns.Description:
                    retval = ConvertToTextColumn(col, "Desc");
                    break;
                case SalesReceiptsReportColumns.NumTrans:
                    // The count column is formatted with zero decimal places.
                    retval = m_numtransCol = ConvertToDoubleColumn(col, "NumTran");
                    (retval as DoubleColumn).DecFormat.NumDecs = 0;
                    break;
                case SalesReceiptsReportColumns.Amount:
                    retval = m_amountCol = ConvertToDoubleColumn(col, "Amt");
                    break;
                
                  
            }
            return retval;
        }

        /// <summary>
        /// Groups rows by GroupId with GroupName as the header. Each group gets a sum of
        /// transactions and amount. The whole report gets an amount-only sum under a localized
        /// label, with a double line after it.
        /// </summary>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor td = base.CreateDescriptor() as TabularDescriptor;

            List<DataGrouping> groupings = new List<DataGrouping>();
            
            TabularReportGrouping tdData = new TabularReportGrouping("GroupId", "GroupName", 0);
            tdData.GroupColumns[0].Width = 400;
            tdData.Style = Opts.CreateTextualStyle(Sage.Simply.DataTypes.RowType.TotalRow);

            // Sums over the columns saved in CreateColumnForID, so those columns must already
            // exist when this runs.
            ReportSummary totalsDataSummary = new ReportSummary(new List<ColSummary>(
                new ColSummary[]{
                    new SumSummary(SalesReceiptsReportColumns.NumTrans, m_numtransCol),
                    new SumSummary(SalesReceiptsReportColumns.Amount, m_amountCol)
                }));
            totalsDataSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(Sage.Simply.DataTypes.RowType.TotalRow);
            totalsDataSummary.BlankRowBefore = true;
            totalsDataSummary.SingleLineBefore = true;
            tdData.AddSummary(totalsDataSummary);


            groupings.Add(tdData);
            td.Groupings = groupings;

            // Transaction counts are left out of the report total, which sums only the amount
            // column.
            ReportSummary totalOnlyReportSummary = new ReportSummary(new List<ColSummary>(
                new ColSummary[]{new SumSummary(SalesReceiptsReportColumns.Amount, m_amountCol)}));
            totalOnlyReportSummary.SummaryText = SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_TOTALSALESREC");
            totalOnlyReportSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(Sage.Simply.DataTypes.RowType.TotalRow);
            totalOnlyReportSummary.BlankRowBefore = true;
            totalOnlyReportSummary.SingleLineBefore = true;
            totalOnlyReportSummary.DoubleLineAfter = true;
            td.AddReportSummary(totalOnlyReportSummary);


            return td;
        }
    }
}
