#region Using Statements

using System;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;

#endregion

namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
    /// <summary>
    /// The CashFlowProjReportViewer displays the Cash Flow Projection report.
    /// </summary>
    public class CashFlowProjReportViewer : SimplyTabularReportViewer
    {
        #region Private Members
        private ReportOptionsModel m_options;

        #endregion

        #region Constructors
        /// <summary>
        /// The constructor for the CashFlowProjReportViewer class.
        /// </summary>
        /// <param name="rawData">The raw data that is to be displayed.</param>
        /// <param name="descriptor">The description of the report.</param>
        /// <param name="options">The options that the report is to use.</param>
        public CashFlowProjReportViewer(RawData rawData, DataViewerDescriptor descriptor, ReportOptionsModel options)
            : 
            base(rawData, descriptor)
        {
            m_options = options;
            // Detail rows are indented by 10 relative to their group.
            base.DetailIndent = 10;
        }

        #endregion

        #region Protected Methods        
                
        protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
        {
            // The opening balance, ending balance and last rows get no header in the outermost
            // group, so they stand alone.
            if (groupIdx == 0)
            {
                CashFlowProjRptData reportData = RawData.GetData(rawDataIdx) as CashFlowProjRptData;

                if (reportData != null)
                {
                    if (reportData.IsOpenBalanceRow || reportData.IsEndBalanceRow || reportData.IsLast3Rows)
                    {
                        return;
                    }
                }
            }
            base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);
        }

        /// <summary>
        /// Adds "detail" rows.
        /// </summary>
        /// <param name="rawDataIdx">The ID of the data item in the RawData that is to be added.</param>
        protected override void AddDetailRowInfo(int rawDataIdx)
        {
            // The base call adds this item's row first. The column removals below then act on that
            // last generated row.
            base.AddDetailRowInfo(rawDataIdx);
            OptionsModelSummaryDetail OptionsInst = m_options as OptionsModelSummaryDetail;
            
            //if summary we dont need to do any of the below.
            if (OptionsInst.IsSummary)
            {
                return;
            }

            CashFlowProjRptData reportData = RawData.GetData(rawDataIdx) as CashFlowProjRptData;
            if (reportData.IsOpenBalanceRow || reportData.IsEndBalanceRow || reportData.IsLast3Rows)
            {
                RowInfo lastRow = this.GeneratedRowInfos[this.GeneratedRowInfos.Count - 1];
                TableRowInfo columnRow = lastRow as TableRowInfo;
                if (columnRow != null)
                {
                    // Balance and last rows drop column 3, while ordinary transaction rows drop
                    // column 4, so each row kind shows only its own figure column.
                    columnRow.ColumnsToInclude.Remove(3);                    
                }
                if (reportData.IsEndBalanceRow)
                {
                    //remove the first dummy empty row
                    if (rawDataIdx == 1)
                    {                        
                        this.GeneratedRowInfos.RemoveAt(1);
                    }
                }
            }
            else
            {
                RowInfo lastRow = this.GeneratedRowInfos[this.GeneratedRowInfos.Count - 1];
                TableRowInfo columnRow = lastRow as TableRowInfo;
                if (columnRow != null)
                {
                    columnRow.ColumnsToInclude.Remove(4);
                }

            }

        }

        /// <summary>
        /// Adds "summary" row information to the report. This function overrides the base
        /// class implementation in order to skip the group summary for groups that hold the
        /// ending balance rows or the last rows, and for groups that hold the opening balance
        /// row when the detail report is shown.
        /// </summary>
        /// <param name="groupIdx">The index of the group to add the summary information for.</param>
        /// <param name="startDataId">The starting ID record in the data.</param>
        /// <param name="count">The total number of data items to be summarized.</param>
        /// <param name="groupStartRowID">The rowID that the group starts at in the RawData.
        /// This value is not used when the groupID is not referring to a valid group.</param>
        /// <param name="subItems">The number of sub items that were summarized in the summary data.</param>
        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count,
            int groupStartRowID, int subItems)
        {            
            TabularReportGrouping group = null;
            if (groupIdx >= 0)
            {
                group = TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping;
            }
            // add the top level summary like normal
            if (group == null)
            {
                base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
                return;
            }
            // A single balance or last row anywhere in the group suppresses the whole group
            // summary, so these rows are never subtotalled.
            for (int i = startDataId; i < startDataId + count; i++)
            {
                Object obj = this.RawData.GetData(i);
  
                CashFlowProjRptData crd = obj as CashFlowProjRptData;
                if (crd.IsOpenBalanceRow)
                {
                    OptionsModelSummaryDetail optionsInst = m_options as OptionsModelSummaryDetail;
                    // The opening balance group keeps its summary only in the summary report,
                    // where it has no detail rows to show it.
                    if (!optionsInst.IsSummary)
                    {
                        return;
                    }
                }

                if (crd.IsEndBalanceRow)
                {                   
                    return;
                }
                if (crd.IsLast3Rows)
                {                    
                    return;
                }


            }
            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
        }
        #endregion

    }
}
