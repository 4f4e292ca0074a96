using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class BalanceSheetDataViewer : FinancialStateDataViewer
    {
        #region Constructor
        public BalanceSheetDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns)
            : base(rawData, descriptor, twoBalanceColumns)
        {
        }

        public BalanceSheetDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns, ReportOptionsModel options)
            : base(rawData, descriptor, twoBalanceColumns, options)
        {
        }
        #endregion

        #region Methods - Override

        /// <summary>
        /// Determines what types of rows to add
        /// </summary>
        /// <param name="rawDataIdx"></param>
        protected override void AddDetailRowInfo(int rawDataIdx)
        {
            FinancialStateRptLine financialReportLine = (RawData.GetData(rawDataIdx) as FinancialStateRptLine);
            // A line with both AccountID and AccountNum equal to -1 marks a total row, not a real
            // account.
            if (financialReportLine.AccountID == -1 
                && financialReportLine.AccountNum == -1)
            {
                base.AddDetailRowInfo(rawDataIdx);
  
                // The base call has just appended this row, so it is the last generated row info.
                TableRowInfo rowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TableRowInfo;
                rowInfo.SingleUnderline = true;
                rowInfo.ColsToUnderline = new List<int>(BalanceColumns.Count);
                // this list seems to be the final list of values that should be displayed on the
                // row.  The other part of this row to pay attention to is the ColsToUnderline
                // property.  The column ID's of the last balance column should get passed to the rowinfo
                // so it is underlined.  Only needs to be underlined in the right column (assets), under liabilities
                // don't want it 
                rowInfo.ColumnsToInclude = new List<int>();
                foreach (TableColumn col in GetDisplayedColumns())
                {
                    AccountBalanceColumn col1 = col as AccountBalanceColumn;
                    // Only the right balance column is kept, along with all non-balance columns;
                    // left balance values are hidden on this row.
                    if (col1 == null || col1.IsRightColumn)
                    {
                        rowInfo.ColumnsToInclude.Add(col.ID);
                    }
                }
                // Every balance column is listed for underlining, whether or not it is shown.
                foreach (AccountBalanceColumn col1 in BalanceColumns)
                {
                    rowInfo.ColsToUnderline.Add(col1.ID);
                }
            }
            else
            {
                base.AddDetailRowInfo(rawDataIdx);  
            }
        }

        protected override void AddAccountGroupSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            base.AddAccountGroupSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            int acctGroup = (RawData.GetData(startDataId) as FinancialStateRptLine).AccountGroup;
            // Summary rows for account group 8 get a double underline.
            if (acctGroup == 8)
            {
                TotalTableRowInfo tableRowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TotalTableRowInfo;
               tableRowInfo.DoubleUnderline = true;
            }
        }

        #endregion
    }
}
