using System;
using System.Windows.Forms;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// Used for Hit Tests on the Overview Tab 
    /// determines if the mouse is currently over
    /// a drillable item in the report
    /// </summary>
    public class ReportItemEventArgs : EventArgs
    {
        /// <summary>
        /// Constant representing no row associated to drill
        /// </summary>
        public const int NOROW = -1;

        /// <summary>
        /// Constant representing no column associated to drill
        /// </summary>
        public const int NOCOLUMN = -1;

        /// <summary>
        /// The report builders' name for NOCOLUMN.
        /// </summary>
        public const int NoColumn = NOCOLUMN;

        /// <summary>
        /// Constant representing no group associated to drill
        /// </summary>
        public const int NOGROUP = -1;


        // Private memebers:

        private object m_data;
        private RowInfo m_rowInfo;
        /// <summary>
        /// Each index starts at -1, meaning no drill target, until a hit test fills it in.
        /// </summary>
        private int m_rowIdx = NOROW;
        private int m_colIdx = NOCOLUMN;
        private int m_groupIdx = NOGROUP;

        private Cursor m_cursor = Cursors.Arrow;

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportItemEventArgs()
        { }

        public int Row
        {
            get { return m_rowIdx; }
            set { m_rowIdx = value; }
        }

        public int Column
        {
            get { return m_colIdx; }
            set { m_colIdx = value; }
        }

        public int Group
        {
            get { return m_groupIdx; }
            set { m_groupIdx = value; }
        }
        

        public object Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
        
        public Cursor Cursor
        {
            get { return m_cursor; }
            set { m_cursor = value; }
        }

        public RowInfo RowInfo
        {
            get { return m_rowInfo; }
            set { m_rowInfo = value; }
        }
    }
}
