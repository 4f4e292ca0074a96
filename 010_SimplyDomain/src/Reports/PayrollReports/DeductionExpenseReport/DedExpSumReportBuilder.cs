/*
 * Builds the deduction and expense summary report: one row per selected item with its total amount
 * and its number of distinct employees, followed by a totals row. CreateRawData loads all detail
 * rows once. For each selected remittance ID it gathers the matching rows into a DedExpSumRptData,
 * which sums amounts and collects distinct employee record IDs. CreateColumnForID keeps the amount
 * and employee-count columns in fields, so CreateSummaryCols can point its summaries at them. The
 * totals use ListCountSummary, so an employee who appears under several items is counted once.
 * Clicking a data row drills to the detail report for that item.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;
using Simply.Domain.Reports.PayrollReports;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.PayrollReports.DeductionExpenseReport
{
    public class DedExpSumReportBuilder : DedExpReportBuilder
    {
        /// <summary>
        /// One summary row. It implements IPropValLookup so the viewer can read its values by
        /// property name without reflection for the known names.
        /// </summary>
        [Serializable]
        protected class DedExpSumRptData : IPropValLookup
        {
            private int m_lItemId;
            private double m_dAmt;
            /// <summary>
            /// Distinct employee record IDs for this item; Add checks Contains before inserting, so
            /// no ID repeats.
            /// </summary>
            private List<int> m_uniqueEmplist;
            
            #region Constructors

            public DedExpSumRptData()
            {
                this.m_lItemId = 0;
                this.m_dAmt = 0.0;
                this.m_uniqueEmplist = new List<int>();
            }

            #endregion

            #region Properties

            public int lItemId
            {
                get { return m_lItemId; }
                set { m_lItemId = value; }
            }

            public double dAmt
            {
                get { return m_dAmt; }
                set { m_dAmt = value; }
            }

            /// <summary>
            /// Worked out from lItemId on every read, so it follows any later change to lItemId.
            /// </summary>
            public string ItemName
            {
                get { return ReportPayrollUtil.GetDedExpItemName(lItemId); }
            }
                        
            public List<int> UniqueEmpList
            {
                get { return m_uniqueEmplist; }
            }
            
            #endregion
            #region Methods

            /// <summary>
            /// The four known names are answered directly, and any other name falls back to the
            /// reflection-based helper.
            /// </summary>
            public virtual object GetPropertyValue(string property)
            {
                switch (property)
                {
                    case "lItemId":
                        return lItemId;
                    case "dAmt":
                        return dAmt;
                    case "ItemName":
                        return ItemName;
                    case "UniqueEmpList":
                        return UniqueEmpList;
                }
                return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }

            #endregion

            /// <summary>
            /// Skips null input and any row whose decoded type tag differs from this row's lItemId,
            /// so lItemId must be set before Add is called. Example: rows of 10.00 and 5.00 for
            /// employee 7 give dAmt 15.00 and a UniqueEmpList of just {7}.
            /// </summary>
            public virtual void Add(DedExpRptData rptData)
            {
                if (rptData == null) // if nothing there
                    return;
                if (PayrollRemittanceUtil.GetPayLiabTypeTag(rptData.lItemId) != lItemId)
                    return; // don't add
                    
                dAmt += rptData.dAmt;
                if (!UniqueEmpList.Contains(rptData.lEmpRecId))
                    UniqueEmpList.Add(rptData.lEmpRecId); // add the emp record ID to the unique emp list
            }
        }
        
        #region Columns

        private DoubleColumn m_amountCol = null;
        private ListCountDoubleColumn m_numEmployeeCol = null;

        #endregion
        #region Methods

        protected override RawData CreateRawData()
        {
            IBasicList reportList = GetReportData();

            List<object> dataList = new List<object>();
            IBasicList remittanceList = ConvertDedExpList(); // just a list of internal Ids

            // The progress total is the number of selected items, because
            // CalculateAndUpdateProgress runs once per item.
            RecCount = remittanceList.Count;
            // for each remittance, add up all entries that fit it
            foreach (int internalId in remittanceList)
            {
                CalculateAndUpdateProgress();
                DedExpSumRptData values = new DedExpSumRptData();
                // The row's lItemId is the type tag derived from the internal ID, which is the
                // same value Add compares against.
                values.lItemId = PayrollRemittanceUtil.GetPayLiabTypeTag(internalId);

                // Rescans every loaded row for each selected item, so the work grows with items
                // times rows.
                foreach (DedExpRptData rptData in reportList)
                {
                    // Rows are matched here by internal ID, and Add then checks the derived tag
                    // again.
                    if (rptData.lItemId == internalId)
                        values.Add(rptData);
                }

                dataList.Add(values);
            }

            ListData listData = new ListData(dataList);
            // Rows are shown in ascending lItemId order (the type tag), not in selection order.
            listData.Sort.Add(new DataSort(new PropertySort("lItemId"), DataSort.SORT_DIRECTION.ASCENDING));
            
            return listData;
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            // Assumes the base returns a TabularDescriptor; any other type would leave this null.
            TabularDescriptor tabularDescriptor = base.CreateDescriptor() as TabularDescriptor;

            List<ColSummary> cols = CreateSummaryCols();

            // The totals row has no label text, a single line and a blank row above it, and a
            // double line below it.
            ReportSummary totalSummary = new ReportSummary(cols);
            totalSummary.SummaryText = string.Empty;
            totalSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow);
            totalSummary.SingleLineBefore = true;
            totalSummary.BlankRowBefore = true;
            totalSummary.DoubleLineAfter = true;

            tabularDescriptor.AddReportSummary(totalSummary);
            return tabularDescriptor;
        }

        protected List<ColSummary> CreateSummaryCols()
        {
            // Column 1 totals the amounts. Column 2 counts distinct employee IDs across all rows
            // instead of adding the row counts. For example, if employee 7 appears under two
            // items, each row shows 1 and the total shows 1, not 2. Both fields are null until
            // CreateColumnForID has built those columns.
            List<ColSummary> summaryCols = new List<ColSummary>() { 
                new SumSummary(1, m_amountCol),
                new ListCountSummary(2, -1, m_numEmployeeCol)};

            return summaryCols;
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn theColumn = null;
            switch (col.ID)
            {
                case DedExpSumReportColumns.DedExpName:
                    theColumn = ConvertToTextColumn(col, "ItemName");
                    break;
                // Dollar Amount . . . XXXX.XX
                case DedExpSumReportColumns.Amount:
                    // Stored so CreateSummaryCols can attach the sum to this column object.
                    theColumn = m_amountCol = ConvertToDoubleColumn(col, "dAmt", null);
                    break;
                case DedExpSumReportColumns.NumEmp:
                    // Stored so the distinct-employee summary can read each row's list through
                    // this column.
                    theColumn = m_numEmployeeCol = ConvertToCountListDoubleColumn(col, "UniqueEmpList", null);
                    break;
            }
            
            // which reports are sortable
            theColumn.Sortable = false;
            return theColumn;
        }

        /// <summary>
        /// Builds a count column on the home-currency number format and then forces zero decimals.
        /// This is done after AddAdditionalHeaderInfo so nothing before it can leave decimals on a
        /// count.
        /// </summary>
        protected ListCountDoubleColumn ConvertToCountListDoubleColumn(SimplyReportColumn col, String propertyName, String zeroString)
        {
            ListCountDoubleColumn countColumn = new ListCountDoubleColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));        
            countColumn.DecFormat = CreateHomeCurrencyDecFormat(countColumn.DecFormat, zeroString);
           
            AddAdditionalHeaderInfo(col, countColumn);            
            countColumn.DecFormat.NumDecs = 0;            
            return countColumn;
        }
#endregion 
        #region Events

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Row -1 or missing data means the click was not on a data row, so the base class
            // handles it.
            if (e.Row != -1 && e.Data != null)
            {
                DedExpSumRptData sumData = e.Data as DedExpSumRptData;
                // Passes the row's lItemId, which is the derived type tag, to the detail drill.
                return new DrillDownToDedExpDetail(sumData.lItemId);
            }
            return base.GetDrillDownInfoForArgs(e);
        }
        #endregion
    }
}
