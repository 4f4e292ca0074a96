using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;

using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
    /// <summary>
    /// base class for different types of grouping
    /// </summary>
    public abstract class GroupByOption
    {
        #region Properties/methods

        /// <summary>
        /// Name of ReportGroup
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// SQL string for sorting
        /// </summary>
        public abstract ISimplyString SQLString { get; }

        /// <summary>
        /// Property name to group by
        /// </summary>
        public abstract string GroupProperty { get; }

        /// <summary>
        /// key for the option chosed by user
        /// </summary>
        /// <param name="current"></param>
        /// <returns></returns>
        public abstract string CurrentGroup(ListRptData current);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        public GroupByOption(int id)
        {
            // The ID is what gets stored in GroupBy, so it must be unique within one options list.
            m_id = id;
        }

        /// <summary>
        /// Return the group item to be displayed as the group header
        /// </summary>
        public virtual string GroupDisplayProperty
        {
            get
            {
                return GroupProperty;
            }
        }

        /// <summary>
        /// Determines if starting a new group
        /// </summary>
        public virtual bool DifferentGrouping(ListRptData first, ListRptData second)
        {
            // Two rows fall in different groups whenever their group keys differ by string
            // comparison, which is case- and culture-sensitive.
            if (CurrentGroup(first).CompareTo(CurrentGroup(second)) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region private members
        /// <summary>
        /// ID 
        /// </summary>
        public int ID
        {
            get { return m_id; }
        }

        private int m_id;
        #endregion
    }
}
