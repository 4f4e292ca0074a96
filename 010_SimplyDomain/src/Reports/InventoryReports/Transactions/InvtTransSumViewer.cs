/*
 * Tabular viewer for the inventory transaction summary that blanks or drops cells on balance and
 * variance rows. A variance row gets an empty text cell, styled like the column's data, in columns
 * 3 and 4. A balance row (NotBalanceLine false) gets no cell at all in columns 3, 4, 6 and 7. All
 * other cells use the base rendering.
 */
using Simply.Framework.Domain.Reports.DataViewers;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    public class InvtTransSumViewer : SimplyTabularReportViewer
    {
        public InvtTransSumViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }

        protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            return new InvtTransSumRowInfo(rawDataIdx, this);
        }

        protected class InvtTransSumRowInfo : TableRowInfo
        {
            public InvtTransSumRowInfo(int origRowIdx, TabularReportViewer viewer)
                : base(origRowIdx, viewer)
            {
            }

            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                InvtTransReportData rptData = data.GetData(OrigRowIdx) as InvtTransReportData;
                // The variance check comes first, so a variance row that is also a balance line
                // still gets the empty cell in columns 3 and 4, while columns 6 and 7 follow the
                // balance rule.
                if (rptData.IsVariance || !rptData.NotBalanceLine)
                {
                    if (col.ID == 3 || col.ID == 4)
                    {
                        if (rptData.IsVariance)
                        {
                            CellComponent empty = new TextCell("");
                            empty.Style = TabularViewer.GetColumnDataStyleByID(col.ID);
                            // The bounds use the column width and the height that displayInfo
                            // gives for the column's style.
                            empty.Bounds = new Sage.Simply.DataViewerFramework.Domain.Bounds(x, y, col.Width, displayInfo.GetHeight(empty.Style));
                            return (empty);
                        }
                        return (null);
                    }
                }
                if (!rptData.NotBalanceLine)
                {
                    if (col.ID == 6 || col.ID == 7)
                        return (null);
                }
                return base.CreateCellForColumn(data, col, x, y, displayInfo);

            }
        }
    }
}
