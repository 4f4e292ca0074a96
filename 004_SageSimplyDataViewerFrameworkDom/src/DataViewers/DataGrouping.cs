/*
 * Describes a grouping of report rows by one property of each data object, with a second property
 * that supplies the heading shown for each group. The one-argument constructor uses the same
 * property for both. Both values are read through ReflectionHelper on the given object, and
 * Direction records the sort direction for the grouping.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// This class represents information of the group of data.
    /// </summary>
    public class DataGrouping
    {
        DataSort.SORT_DIRECTION m_dir;
        string m_property = "", m_displayProperty = "";

        public DataGrouping(string property) 
        {
            m_property = property;
            m_displayProperty = property;
        }

        public DataGrouping(string property, string displayProperty)
        {
            m_property = property;
            m_displayProperty = displayProperty;
        }

        public string Property
        {
            get { return m_property; }
            set { m_property = value; }
        }

        public string DisplayProperty
        {
            get { return m_displayProperty; }
            set { m_displayProperty = value; }
        }

        public DataSort.SORT_DIRECTION Direction
        {
            get { return m_dir; }
            set { m_dir = value; }
        }

        public object GetGroupHeading(object dataObj)
        {
            // Reads DisplayProperty, so the heading may differ from the value the rows are grouped
            // on.
            return ReflectionHelper.GetProperty(dataObj, m_displayProperty);
        }

        public object GetGroupData(object dataObj)
        {
            // Reads Property, the value that rows are grouped by.
            return ReflectionHelper.GetProperty(dataObj, m_property);
        }
    }
}
