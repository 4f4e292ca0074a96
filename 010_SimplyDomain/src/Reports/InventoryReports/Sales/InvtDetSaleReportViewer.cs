/*
 * Detail-level viewer for inventory sales that keeps the summary viewer's total-row handling but
 * uses its own column rules: service lines get no cell in columns 7, 8 or 9, and round-off lines
 * show blank text everywhere except columns 1 and 4.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Domain.Utility;
using Simply.Domain.Security;
using System.Windows.Forms;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public class InvtDetSaleReportViewer : InvtSumSaleReportViewer
    {
        public InvtDetSaleReportViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }

        public override bool NotIncludeForServiceLine(int columnID)
        {
            switch (columnID)
            {
                case 7:
                case 9:
                    return true;
            }
            return columnID == 8;
        }

        public override bool NotIncludeForRoundOffLine(int columnID)
        {
            return columnID != 1 && columnID != 4;
        }
    }
}
