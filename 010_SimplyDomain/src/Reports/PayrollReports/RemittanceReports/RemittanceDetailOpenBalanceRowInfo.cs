/*
 * Row info for opening-balance rows in the remittance detail report; it reports false for
 * SingleUnderline.
 */
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
    public class RemittanceDetailOpenBalanceRowInfo : TableRowInfo
    {
        public RemittanceDetailOpenBalanceRowInfo(int origRowIdx, TabularReportViewer viewer) : base(origRowIdx, viewer)
        {
        }
        public override bool SingleUnderline
        {
            get { return false; }
        }
    }
}
