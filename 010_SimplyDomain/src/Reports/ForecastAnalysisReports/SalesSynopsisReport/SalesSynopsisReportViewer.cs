/*
 * Displays the sales synopsis rows. Item rows, which have LineOrder 0, use the base row rendering.
 * Every other row uses SalesSynTableRowInfo, which shows the Quantity cell as empty text.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport
{
    public class SalesSynopsisReportViewer : TabularReportViewer
    {
        public SalesSynopsisReportViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }

        protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            TableRowInfo rowInfo = null;

            // The rows are expected to be SalesSynopsisReportRecord objects; the cast gives null
            // for any other type.
            SalesSynopsisReportRecord inviRec = RawData.GetData(rawDataIdx) as SalesSynopsisReportRecord;

            // inventory sales items have no line order;
            // rows with a line order leave the quantity blank
            if (inviRec.LineOrder != 0)
            {
                rowInfo = new SalesSynTableRowInfo(rawDataIdx, this);
            }
            else
            {
                rowInfo = base.CreateDetailRowInfo(rawDataIdx);
            }

            return rowInfo;
        }

        protected class SalesSynTableRowInfo : TableRowInfo
        {
            public SalesSynTableRowInfo(int origRowIdx, TabularReportViewer viewer)
                : base(origRowIdx, viewer)
            {
            }

            /// <summary>
            /// Only the Quantity column is replaced with an empty text cell of the same width;
            /// every other column is built by the base class.
            /// </summary>
            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                if (SalesSynopsisReportColumns.Quantity == col.ID)
                {
                    return CreateTextCell(string.Empty, x, y, col.Width, displayInfo, col.ID);
                }

                return base.CreateCellForColumn(data, col, x, y, displayInfo);
            }
        }
    }
}
