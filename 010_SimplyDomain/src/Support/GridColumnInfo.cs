using System.Windows.Forms;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Support {
    /// <summary>
    /// Represents a column within a data grid control, detailing the column
    /// type and the additional properties required to correctly show the column
    /// </summary>
    public class GridColumnInfo {
        /// <summary>
        /// Stored key for saving layout; it must be unique within one grid so Load and Save match
        /// columns correctly.
        /// </summary>
        private int m_columnID;
        /// <summary>
        /// Defaults to empty strings rather than null.
        /// </summary>
        private string m_dataPropertyName = "";
        /// <summary>
        /// Defaults to empty strings rather than null.
        /// </summary>
        private string m_headerTextStringFile = "";
        /// <summary>
        /// Defaults to empty strings rather than null.
        /// </summary>
        private string m_headerTextStringID = "";
        /// <summary>
        /// Defaults to empty strings rather than null.
        /// </summary>
        private string m_headerText = "";
        /// <summary>
        /// Pixel width, replaced by the saved width when a saved layout is loaded.
        /// </summary>
        private int m_width;
        /// <summary>
        /// Position among the columns as shown; GridViewInfo saves columns in this order.
        /// </summary>
        private int m_displayIndex;
        /// <summary>
        /// Headers default to centre alignment unless set otherwise.
        /// </summary>
        private GridColumnAlign m_headerAlign = GridColumnAlign.Center;
        /// <summary>
        /// Uses the enum's default value until set; text columns set it to left.
        /// </summary>
        private GridColumnAlign m_dataAlign;
        private bool m_readOnly;
        private bool m_greyoutReadOnly;
        private DataGridViewTriState m_resizable;
        private DataGridViewColumnSortMode m_sortMode;
        private bool m_headerTextCustomizable;
        private bool m_headerTextContainsProjectName;
        /// <summary>
        /// Columns can be hidden unless this is turned off, as the account name column does.
        /// </summary>
        private bool m_canHide = true;
        /// <summary>
        /// Hidden columns are left out of the saved layout, and any column missing from it loads as
        /// hidden.
        /// </summary>
        private bool m_hidden;
        /// <summary>
        /// Names a property on the binding instance, such as ColumnVisible1, that controls this
        /// column's visibility.
        /// </summary>
        private string m_VisiblePropertyName;
        /// <summary>
        /// Subclass constructors set it to their own column kind.
        /// </summary>
        private ColumnType m_columnType;

        /// <summary>
        /// Determines the type of grid column, hence which type of cell is used 
        /// </summary>
        public ColumnType GridColumnType {
            // Subclass constructors set this to match their cell type.
            get {
                return m_columnType;
            }
            set {
                m_columnType = value;
            }
        }

        /// <summary>
        /// Unique identifier for the column type.  Can be used for storing column position etc.
        /// </summary>
        public int ColumnID {
            // Must match the stored layout key; changing it makes a saved layout lose this column.
            get {
                return m_columnID;
            }
            set {
                m_columnID = value;
            }
        }

        /// <summary>
        /// Property specified Database/Domain instance which provides the bound data
        /// </summary>
        public string DataPropertyName {
            // Names the bound record property; it must match a property on the data source type.
            get {
                return m_dataPropertyName;
            }
            set {
                m_dataPropertyName = value;
            }
        }

        /// <summary>
        /// String file used with HeaderTextStringID to look up the header text.
        /// </summary>
        public string HeaderTextStringFile {
            get {
                return m_headerTextStringFile;
            }
            set {
                m_headerTextStringFile = value;
            }
        }

        /// <summary>
        /// String ID within HeaderTextStringFile for the header text.
        /// </summary>
        public string HeaderTextStringID {
            get {
                return m_headerTextStringID;
            }
            set {
                m_headerTextStringID = value;
            }
        }

        /// <summary>
        /// Resolved header text shown in the grid.
        /// </summary>
        public string HeaderText {
            get {
                return m_headerText;
            }
            set {
                m_headerText = value;
            }
        }

        /// <summary>
        /// Saved and restored with the user layout.
        /// </summary>
        public int Width {
            get {
                return m_width;
            }
            set {
                m_width = value;
            }
        }

        /// <summary>
        /// Must form 0 to count minus 1 without gaps for every column to be saved.
        /// </summary>
        public int DisplayIndex {
            get {
                return m_displayIndex;
            }
            set {
                m_displayIndex = value;
            }
        }

        /// <summary>
        /// Alignment of the header cell.
        /// </summary>
        public GridColumnAlign HeaderAlign {
            get {
                return m_headerAlign;
            }
            set {
                m_headerAlign = value;
            }
        }

        /// <summary>
        /// Alignment of the data cells.
        /// </summary>
        public GridColumnAlign DataAlign {
            get {
                return m_dataAlign;
            }
            set {
                m_dataAlign = value;
            }
        }

        /// <summary>
        /// Determines whether underlying datasource is read only
        /// </summary>
        public bool ReadOnly {
            get {
                return m_readOnly;
            }
            set {
                m_readOnly = value;
            }
        }

        /// <summary>
        /// Determines whether cell is highlighted to show read only state
        /// </summary>
        public bool GreyoutReadOnly {
            get {
                return m_greyoutReadOnly;
            }
            set {
                m_greyoutReadOnly = value;
            }
        }

        /// <summary>
        /// Uses the tri-state default until set.
        /// </summary>
        public DataGridViewTriState Resizable {
            get {
                return m_resizable;
            }
            set {
                m_resizable = value;
            }
        }

        /// <summary>
        /// Uses the enum's default until set; the account grid sets it to automatic.
        /// </summary>
        public DataGridViewColumnSortMode SortMode {
            get {
                return m_sortMode;
            }
            set {
                m_sortMode = value;
            }
        }

        /// <summary>
        /// Determines whether this column header text can be customized by the user by user the CustomizeColumn command
        /// on the context menu
        /// </summary>
        public bool HeaderTextCustomizable {
            get {
                return m_headerTextCustomizable;
            }
            set {
                m_headerTextCustomizable = value;
            }
        }

        /// <summary>
        /// If the header text is customizable, does it initially contain the project name for production
        /// </summary>
        public bool HeaderTextContainsProjectName {
            get {
                return m_headerTextContainsProjectName;
            }
            set {
                m_headerTextContainsProjectName = value;
            }
        }

        /// <summary>
        /// Determines if the user can hide the column using  CustomizeColumn command on the context menu
        /// </summary>
        public bool CanHide {
            get {
                return m_canHide;
            }
            set {
                m_canHide = value;
            }
        }

        /// <summary>
        /// Hidden columns are left out when the layout is saved.
        /// </summary>
        public bool Hidden {
            get {
                return m_hidden;
            }
            set {
                m_hidden = value;
            }
        }

        /// <summary>
        /// Null unless set; the account name column sets none because it cannot be hidden.
        /// </summary>
        public string VisiblePropertyName {
            get {
                return m_VisiblePropertyName;
            }
            set {
                m_VisiblePropertyName = value;
            }
        }
    }
}
