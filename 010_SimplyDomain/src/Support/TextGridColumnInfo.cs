using System.Windows.Forms;
using Simply.Domain.Utility;

namespace Simply.Domain.Support {
    public class TextGridColumnInfo:GridColumnInfo {
        /// <summary>
        /// Text in these cells does not wrap by default.
        /// </summary>
        private DataGridViewTriState m_wrapMode = DataGridViewTriState.False;
        /// <summary>
        /// A short, so the limit can't exceed 32767; default 256.
        /// </summary>
        private short m_maxLength = 256;
        private GridEventHandler m_cellValidated;
        private GridEventHandler m_cellBeforeEdit;
        private GridEventHandler m_cellFormatting;
        private GridValidEventHandler m_cellValidating;
        private GridValidEventHandler m_cellSkip;
        private GridValidEventHandler m_cellEditable;

        /// <summary>
        /// Constructor
        /// </summary>
        public TextGridColumnInfo():base() {
            // Subclasses replace this type after this constructor runs.
            GridColumnType = ColumnType.TextColumn;
            this.DataAlign = GridColumnAlign.Left;
        }

        /// <summary>
        /// Gets and sets the data grid view tristate wrap mode for the cell
        /// </summary>
        public DataGridViewTriState WrapMode {
            get {
                return m_wrapMode;
            }
            set {
                m_wrapMode = value;
            }
        }

        /// <summary>
        /// Gets and sets the maximum allowed text length
        /// </summary>
        public short MaxLength {
            get {
                return m_maxLength;
            }
            set {
                m_maxLength = value;
            }
        }

        /// <summary>
        /// Gets and sets the cell validated handler
        /// </summary>
        public GridEventHandler CellValidated {
            get {
                return m_cellValidated;
            }
            set {
                m_cellValidated = value;
            }
        }

        /// <summary>
        /// Gets and sets the cell BefoeEdit event handler
        /// </summary>
        public GridEventHandler CellBeforeEdit {
            get {
                return m_cellBeforeEdit;
            }
            set {
                m_cellBeforeEdit = value;
            }
        }

        /// <summary>
        /// Gets and sets the celll formatting event handler
        /// </summary>
        public GridEventHandler CellFormatting {
            get {
                return m_cellFormatting;
            }
            set {
                m_cellFormatting = value;
            }
        }

        /// <summary>
        /// Gets and sets the cell validating event handler
        /// </summary>
        public GridValidEventHandler CellValidating {
            get {
                return m_cellValidating;
            }
            set {
                m_cellValidating = value;
            }
        }

        /// <summary>
        /// Gets and sets the cell skip event handler
        /// </summary>
        public GridValidEventHandler CellSkip {
            get {
                return m_cellSkip;
            }
            set {
                m_cellSkip = value;
            }
        }

        /// <summary>
        /// Gets and sets the cell editable event handler
        /// </summary>
        public GridValidEventHandler CellEditable {
            get {
                return m_cellEditable;
            }
            set {
                m_cellEditable = value;
            }
        }
    }
}
