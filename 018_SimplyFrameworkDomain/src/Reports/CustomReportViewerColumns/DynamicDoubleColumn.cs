/*
 * A numeric column bound to one element of a list property, so several such columns can expand
 * from one parent column. Each records its parent ID and index and cannot be reordered.
 */
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class DynamicDoubleColumn : DoubleColumn, IDynamicColumn
    {
        private int m_parentColumnId;
        private int m_arrayIndex;

        public DynamicDoubleColumn(int id, string header, string property, int width, int parentColumnId, int arrayIndex)
            : base(id, header, property, width)
        {
            m_parentColumnId = parentColumnId;
            m_arrayIndex = arrayIndex;
            // Replaces the value reader set by the base constructor, so the column reads the entry
            // at m_arrayIndex rather than the whole property.
            this.DataValue = new ColumnPropertyListValue(property, m_arrayIndex);
            Reorderable = false;
        }

        #region IDynamicColumn Members

        /// <summary>
        /// Sibling columns that share this ID are resized together by
        /// SimplyDynamicTabularReportViewer.
        /// </summary>
        public int ParentColumnId
        {
            get { return m_parentColumnId; }
        }

        public int ArrayIndex
        {
            get
            {
                return m_arrayIndex;
            } 
        }

        #endregion
    }
}
