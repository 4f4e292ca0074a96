using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// Describes the grouping of columns to display to the user and how it are grouped.
    /// </summary>
    public class DataViewerDescriptor
    {
        /// <summary>
        /// Null means no groupings; callers test for null as well as for an empty list.
        /// </summary>
        private List<DataGrouping> m_groupings;

        /// <summary>
        /// Create with no groupings.
        /// </summary>
        public DataViewerDescriptor()
        {
            m_groupings = null;
        }

        public DataViewerDescriptor(List<DataGrouping> groupings)
        {
            m_groupings = groupings;
        }

        public List<DataGrouping> Groupings
        {
            get { return m_groupings; }
            set { m_groupings = value; }
        }
    }
}
