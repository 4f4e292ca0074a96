/*
 * Holds a list of table columns; the same list instance passed in is stored and returned, not
 * copied.
 */
using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// Column group
    /// </summary>
    public class ColumnGroup
    {
        List<TableColumn> m_columns ;

        public ColumnGroup(List<TableColumn> columns)
        {
            m_columns = columns;
        }

        public List<TableColumn> Columns
        {
            get { return m_columns; }
        }
    }
}
