/*
 * Shows the remittance detail report. Opening-balance rows get their own row info. For the
 * IsPaymentDataGroup grouping, summary rows are skipped when a group holds only an opening-balance
 * row or holds any payment row. Every other grouping gets the base summary.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
    public class RemittanceDetailReportViewer : SimplyTabularReportViewer
    {
        public RemittanceDetailReportViewer(RawData rawData, DataViewerDescriptor descriptor) : base(rawData, descriptor)
        {
            // Indents detail rows by 20 and asks the base to create cells even where values are
            // empty.
            DetailIndent = 20;
            CreateEmptyCells = true;
        }
        protected override void AddDetailRowInfo(int rawDataIdx)
        {
            object val = RawData.GetData(rawDataIdx);
            RemitDetRptData remitRptData = val as RemitDetRptData;
            if (remitRptData != null && remitRptData.OpeningBalanceRow == true)
            {
                // The result is not stored. base.AddDetailRowInfo still runs next for every row,
                // opening-balance or not.
                new RemittanceDetailOpenBalanceRowInfo(rawDataIdx, this);
            }
            base.AddDetailRowInfo(rawDataIdx);
        }
        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            TabularReportGrouping grp = null;
            // A negative groupIdx leaves grp null, and the base summary is used.
            if (groupIdx >= 0)
            {
                grp = TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping;
            }
            if (grp == null)
            {
                base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            }
            else if (grp.Property != "IsPaymentDataGroup")
            {
                base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            }
            else
            {
                // Precondition: every raw item in the group is a RemitDetRptData, because the cast
                // below is not null-checked.
                for (int i = startDataId; i < startDataId + count; ++i)
                {
                    object val = RawData.GetData(i);
                    RemitDetRptData remitRptData = val as RemitDetRptData;
                    // The lone-row check only returns when count is 1. In a group of three where
                    // the second row is a payment row, the loop returns there and no summary is
                    // added.
                    if (remitRptData.OpeningBalanceRow == true && count == 1)
                    {
                        return;
                    }
                    if (remitRptData.IsPaymentDataGroup)
                    {
                        return;
                    }
                }
                base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            }
        }
    }
}
