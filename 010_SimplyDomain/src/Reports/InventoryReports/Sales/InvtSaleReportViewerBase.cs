/*
 * Base viewer for the inventory sales reports: every detail row is built as an InvtSalesRowInfo,
 * which asks its owning viewer, column by column, whether a service line or a round-off line
 * should leave that cell out. Subclasses choose the columns through NotIncludeForServiceLine,
 * which they must supply, and NotIncludeForRoundOffLine, which by default keeps every column.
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
    public abstract class InvtSaleReportViewerBase : SimplyTabularReportViewer
    {
        public InvtSaleReportViewerBase(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }

        public abstract bool NotIncludeForServiceLine(int columnID);

        public virtual bool NotIncludeForRoundOffLine(int columnID)
        {
            return false;
        }

        protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            return new InvtSalesRowInfo(rawDataIdx, this);
        }

        protected class InvtSalesRowInfo : TableRowInfo
        {
            public InvtSalesRowInfo(int origRowIdx, TabularReportViewer viewer) : base(origRowIdx, viewer)
            {

            }

            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                // Every row in the raw data is expected to be InvtSalesReportData, and the service
                // test is made before the round-off test.
                InvtSalesReportData invtData = data.GetData(OrigRowIdx) as InvtSalesReportData;
                if (invtData.IsService && (Viewer as InvtSaleReportViewerBase).NotIncludeForServiceLine(col.ID))
                    return null;
                // A round-off line keeps the cell's position and width but shows empty text, while
                // an excluded service cell gets no cell at all.
                if (invtData.IsRoundOffLine && (Viewer as InvtSaleReportViewerBase).NotIncludeForRoundOffLine(col.ID))
                    return CreateTextCell("", x, y, col.Width, displayInfo, col.ID);
                return base.CreateCellForColumn(data, col, x, y, displayInfo);
            }
        }
    }
}
