/*
 * A report viewer in which resizing one column that was expanded from a list also resizes every
 * other column expanded from the same parent. Listeners are notified once when all widths are set.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports.DataViewers
{
    public class SimplyDynamicTabularReportViewer : SimplyTabularReportViewer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rawData"></param>
        /// <param name="descriptor"></param>
        public SimplyDynamicTabularReportViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {

        }

        public override void SizeColumn(int columnID, int size)
        {
            base.SizeColumn(columnID, size);

            TableColumn resizedColumn = null;
            // If more than one column had this ID, the last match would be used.
            foreach (TableColumn column in GetOrigColumns())
            {
                if (column.ID == columnID)
                {
                    resizedColumn = column;
                }
            }

            Simply.Framework.Domain.Reports.CustomReportViewerColumns.IDynamicColumn resizedDynamicColumn = resizedColumn as Simply.Framework.Domain.Reports.CustomReportViewerColumns.IDynamicColumn;
            // Only dynamic columns have siblings; any other column gets just the single resize
            // above.
            if (resizedDynamicColumn != null)
            {
                foreach (TableColumn column in GetOrigColumns())
                {
                    Simply.Framework.Domain.Reports.CustomReportViewerColumns.IDynamicColumn curr = column as Simply.Framework.Domain.Reports.CustomReportViewerColumns.IDynamicColumn;
                    // base.SizeColumn is used so that siblings are resized without re-entering
                    // this override, which would otherwise repeat the sibling loop for each of
                    // them.
                    if (column != resizedColumn && curr != null && curr.ParentColumnId == resizedDynamicColumn.ParentColumnId)
                        base.SizeColumn(column.ID, size);
                }
            }

            // Raised once after all widths are set, whether or not any siblings existed.
            NotifyColumnsChanged();
        }
    }
}
