/*
 * One report table row showing a single sub-detail item of a parent record. The constructor copies
 * layout from the parent's row info and keeps its original row index, so cells read the parent
 * record. Cell creation is handed to the viewer's ISubDetailCellCreator together with this row's
 * item index.
 */
namespace Simply.Framework.Domain.Reports.DataViewers {
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.DataViewerFramework.Domain;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
    using Sage.Simply.Domain.Entities.TransientObjects.Reports;

    public class SubDetailRowInfo : TableRowInfo {
        private int m_rowIdx;
        private int m_subDetailIdx;

        public SubDetailRowInfo(TableRowInfo rowInfo, SubDetailReportViewer viewer, int subDetailIdx, int rowIdx) : base(rowInfo.OrigRowIdx, viewer)
        {
            base.ColumnsToInclude = rowInfo.ColumnsToInclude;
            base.ExportIdStart = rowInfo.ExportIdStart;
            base.Indent = rowInfo.Indent;
            this.m_subDetailIdx = subDetailIdx;
            this.m_rowIdx = rowIdx;
        }

        protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
        {
            // OrigRowIdx is the parent's index, so this fetches the parent record rather than a
            // separate row of data.
            IDataWithSubDetail rowData = (IDataWithSubDetail) data.GetData(base.OrigRowIdx);
            CellComponent cell = this.SubDetRptViewer.SubDetailCellCreator.CreateCellForColumn(this, rowData, this.m_subDetailIdx, col);
            // The creator may return null for a column; only a real cell gets bounds, with the
            // column's width and a height of 0.
            if (cell != null)
            {
                cell.Bounds = new Bounds(x, y, col.Width, 0);
            }
            return cell;
        }

        public int RowIdx =>
            this.m_rowIdx;

        public int SubDetailIdx =>
            this.m_subDetailIdx;

        /// <summary>
        /// Yields null when the viewer passed in is not a SubDetailReportViewer, and cell creation
        /// depends on it.
        /// </summary>
        protected SubDetailReportViewer SubDetRptViewer =>
            base.Viewer as SubDetailReportViewer;
    }
}
