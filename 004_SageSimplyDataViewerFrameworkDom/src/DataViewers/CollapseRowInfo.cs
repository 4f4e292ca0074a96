using System.Diagnostics;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// Retains collapse information about a row
    /// </summary>
    [DebuggerDisplay("{DisplayString}")]
    public class CollapseRowInfo
    {
        #region member data

        private RowInfo m_rowInfo;
        private int m_midYPosition;

        #endregion

        #region construction

        public CollapseRowInfo(RowInfo rowInfo, int midYPosition)
        {
            m_rowInfo = rowInfo;
            m_midYPosition = midYPosition;
        }

        #endregion

        #region public properties

        /// <summary>Returns true if this row is within a group that
        /// has been marked as collapsable</summary>
        public bool IsCollapsable
        {
            // A row counts as collapsable exactly when it has a parent group node. All the group
            // properties below depend on this.
            get {return (m_rowInfo.ParentNode != null);}
        }

        /// <summary>Returns true if this row is the first row in a collapsable
        /// group</summary>
        public bool IsGroupStart
        {
            get
            {
                if (!IsCollapsable) { return false; }
                // Compares references, so this is true only for the very RowInfo instance that is
                // the group header.
                return (m_rowInfo == m_rowInfo.ParentNode.HeaderRow);
            }
        }

        /// <summary>Returns true if this row is the last row in a collapsable
        /// group</summary>
        public bool IsGroupEnd
        {
            get
            {
                if (!IsCollapsable) { return false; }
                // The group end is the group's CollapsedRow instance.
                return (m_rowInfo == m_rowInfo.ParentNode.CollapsedRow);
            }
        }

        /// <summary>Returns true if this row is a group row in a collapsable
        /// group</summary>
        public bool IsGroupRow
        {
            get { return m_rowInfo.IsGroupRow; }
        }

        /// <summary>Returns true if this row is a separator in a collapsable
        /// group</summary>
        public bool IsSeperator
        {
            get { return m_rowInfo.IsSeperator; }
        }


        /// <summary>The nesting level of this row within a collapsable
        /// group.  Always -1 if this is not a collapsable row.</summary> 
        public int GroupLevel
        {
            get
            {
                if (!IsCollapsable)
                {
                    return -1;
                }
                return m_rowInfo.ParentNode.GroupLevel;
            }
        }

        /// <summary>The CollapseGroupNode for the group that 
        /// this row belongs to.  If this row does not belong to a collapsable
        /// group, null is returned.</summary> 
        public CollapseGroupNode ParentNode
        {
            get { return m_rowInfo.ParentNode; }
        }

        /// <summary>The RowInfo structure represented by this
        /// this group</summary> 
        public RowInfo RowInfo
        {
            get { return m_rowInfo; }
        }

        /// <summary>The midway Y position within the DataViewer
        /// of this row.  This is in points.</summary> 
        public int MidYPosition
        {
            get { return m_midYPosition; }
        }

        #endregion

        private string DisplayString
        {
            get
            {
                // Used only by the debugger display.
                return "IsCollapsable: " + IsCollapsable +
                    "  GroupLevel: " + GroupLevel +
                        "  IsGroupStart: " + IsGroupStart +
                        "  IsGroupEnd: " + IsGroupEnd +
                        "  MidYPosition: " + MidYPosition;
            }
        }
    }
}
