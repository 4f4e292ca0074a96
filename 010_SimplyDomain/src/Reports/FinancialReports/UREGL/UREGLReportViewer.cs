/*
 * Tabular viewer for the unrealized gain/loss report that changes two things about the standard
 * rendering. In the department grouping (index 1), it puts one localized label row and a blank row
 * before the first department header of the customer section and of the vendor section. The two
 * flags stay set for the life of the viewer, so each label appears once. When writing group
 * subtotals, it can hide the first column summary by removing it from the shared list and putting
 * it back right after the base class has written the row.
 */
using System.Collections.Generic;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.UREGL
{
    public class UREGLReportViewer : SimplyTabularReportViewer
    {
        /// <summary>
        /// These values identify customer and vendor lines by UREGLRptLine.GroupID. They must match
        /// the IDs given to the lines.
        /// </summary>
        private const int CustomerGroupID = 1000000;
        private const int VendorGroupID = 1000001;

        private UREGLReportOptionsModel m_options;
        private bool m_labelAddedForCustomer;
        private bool m_labelAddedForVendor;

        public UREGLReportViewer(RawData rawData, DataViewerDescriptor descriptor, UREGLReportOptionsModel options)
            : base(rawData, descriptor)
        {
            m_options = options;
            m_labelAddedForCustomer = false;
            m_labelAddedForVendor = false;
        }

        /// <summary>
        /// Only the second grouping and lines with a nonzero DeptID can trigger a label. The label
        /// and blank row are queued before the base header row, so they appear above it.
        /// </summary>
        protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
        {
            if (groupIdx == 1)
            {
                UREGLRptLine line = RawData.GetData(rawDataIdx) as UREGLRptLine;
                if (line.DeptID != 0)
                {
                    if ((line.GroupID == CustomerGroupID && !m_labelAddedForCustomer) ||
                        (line.GroupID == VendorGroupID && !m_labelAddedForVendor))
                    {
                        bool isCustomer = line.GroupID == CustomerGroupID;
                        string label = SimplyLanguage.Instance.GetString("regl", isCustomer ? "REGLDEPTLABLECEN" : "REGLDEPTLABLEVEN");
                        AddGeneratedRowInfo(new AdditionalRowInfo(label, m_options.CreateTextualStyle(RowType.LabelRow), 5));
                        AddGeneratedRowInfo(new ReportDataViewer.BlankRowInfo(DefaultStyle));
                        if (line.GroupID == CustomerGroupID)
                        {
                            m_labelAddedForCustomer = true;
                        }
                        else
                        {
                            m_labelAddedForVendor = true;
                        }
                    }
                }
            }
            base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);
        }

        /// <summary>
        /// For a real group that has summaries, the first column summary is dropped in two cases.
        /// The first is when the group's first line is on the linked receivable account. The second
        /// is when it is on the payable account and there is exactly one summary holding more than
        /// one column summary. After the base call, the summary is reinserted at index 0. The
        /// grouping's list is shared by every group, so later groups would lose the column without
        /// this. A negative group index goes straight to the base class.
        /// </summary>
        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            if (groupIdx >= 0)
            {
                TabularReportGrouping grouping = TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping;
                List<ReportSummary> summaries = grouping.Summaries;
                if (summaries == null || summaries.Count == 0)
                {
                    return;
                }

                ColSummary removedSummary = null;
                UREGLRptLine line = RawData.GetData(startDataId) as UREGLRptLine;
                if (line.AcctNum == LinkedAccounts.Instance.AccountReceivable.AcctNumAsID ||
                    (line.AcctNum == LinkedAccounts.Instance.AccountPayable.AcctNumAsID && summaries.Count == 1 && summaries[0].Summaries.Count > 1))
                {
                    removedSummary = summaries[0].Summaries[0];
                    summaries[0].Summaries.RemoveAt(0);
                }

                base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);

                if (removedSummary != null)
                {
                    summaries[0].Summaries.Insert(0, removedSummary);
                }
                return;
            }
            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
        }
    }
}
