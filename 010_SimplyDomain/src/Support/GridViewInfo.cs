/*
 * Holds a grid's columns, data source, handlers and binding instance, and stores each user's
 * column layout through UserContainer, keyed by user ID and this ID. Load reads the stored column
 * states in order, marks listed columns visible with their stored width and position, and hides
 * the rest. Save writes the visible columns back in DisplayIndex order. Because the stored list
 * order is the display order, the two methods round-trip as long as the DisplayIndex values run
 * from 0 to Count-1.
 */
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.Support {
    /// <summary>
    /// Class containing the parameter information for a dataview control.
    /// </summary>
    public class GridViewInfo {
        private int m_id;
        private object m_dataSource;
        private List<GridColumnInfo> m_columnList;
        private GridValidEventHandler m_lineValidating;
        private bool m_isZeroBlank;
        /// <summary>
        /// ListGridViewModel sets this to a GridViewBindingInstance built over this same object.
        /// </summary>
        private ValidatingComponent m_dataBindingInstance;

        /// <summary>
        /// Constructor
        /// </summary>
        public GridViewInfo() {
            m_columnList = new List<GridColumnInfo>();
        }

        /// <summary>
        /// Id of record
        /// </summary>
        public int ID {
            get {
                return m_id;
            }
            set {
                m_id = value;
            }
        }

        /// <summary>
        /// Datasource for the list
        /// </summary>
        public object DataSource {
            get {
                return m_dataSource;
            }
            set {
                m_dataSource = value;
            }
        }

        /// <summary>
        /// Collection of GridColumnInfo object providing the information on each column.
        /// </summary>
        public List<GridColumnInfo> ColumnList {
            get {
                return m_columnList;
            }
        }

        public bool ZeroShowAsBlank {
            get {
                return m_isZeroBlank;
            }
            set {
                m_isZeroBlank = value;
            }
        }

        /// <summary>
        /// Cell validation event handler
        /// </summary>
        public GridValidEventHandler LineValidating {
            get {
                return m_lineValidating;
            }
            set {
                m_lineValidating = value;
            }
        }

        /// <summary>
        /// Gets the data binding instance for this grid view
        /// </summary>
        public ValidatingComponent DataBindingInstance {
            get {
                return m_dataBindingInstance;
            }
            set {
                m_dataBindingInstance = value;
            }
        }

        /// <summary>
        /// Sets the column display index to an increasing set from 0
        /// </summary>
        public void SetDefaultDisplayOrder() {
            int displayIndex = 0;
            foreach (GridColumnInfo colInfo in this.ColumnList) {
                colInfo.DisplayIndex = displayIndex++;
            }
        }

        /// <summary>
        /// Loads the column properties
        /// </summary>
        /// <returns></returns>
        public bool Load() {
            // Load data from database
            UserContainer userContainer = new UserContainer();
            userContainer.UserId = User.Instance.ID;
            // ID is narrowed to short; in the default unchecked context a value above 32767 wraps.
            userContainer.CntId = (short)this.ID;
            userContainer.StrLine = 1;

            // When no layout is stored, the columns keep their current Hidden, Width and
            // DisplayIndex values and false is returned.
            if (!userContainer.Load()) {
                return false;
            }

            // Process data
            UserContainer.ColumnState stateFound = null;
            int displayIndex = 0;
            bool found = false;
            // Hidden columns are numbered after all the stored ones; with two stored states, the
            // first hidden column gets 2 and the next gets 3.
            int hiddenIndex = userContainer.ColumnStates.Count;

            foreach (GridColumnInfo colInfo in this.ColumnList) {
                // Example with stored states [col 2, col 0] and columns with IDs 0, 1 and 2:
                // column 0 gets DisplayIndex 1, column 1 is hidden with 2, and column 2 gets 0.
                found = FindColumnStateByColumnID(colInfo.ColumnID, userContainer.ColumnStates, out stateFound, out displayIndex);
                if (found) {
                    colInfo.Hidden = false;
                    colInfo.Width = stateFound.ColumnSize;
                    colInfo.DisplayIndex = displayIndex;
                }
                else {
                    // Hide the column
                    colInfo.Hidden = true;
                    colInfo.DisplayIndex = hiddenIndex++;
                }
            }

            return true;
        }

        /// <summary>
        /// Saves the column properties
        /// </summary>
        public void Save() {
            UserContainer userContainer = new UserContainer();
            userContainer.UserId = User.Instance.ID;
            userContainer.CntId = (short)this.ID;
            userContainer.StrLine = 1;

            // Whatever Load returns, the stored column states are then cleared and rebuilt from
            // the current columns.
            userContainer.Load();

            userContainer.ColumnStates.Clear();

            GridColumnInfo columnInfo = null;

            for (int index = 0, listCount = this.ColumnList.Count; index < listCount; index++) {
                // Walks display positions 0 to Count-1; in the earlier example it writes column 2,
                // then column 0, and skips hidden column 1. A column whose DisplayIndex falls
                // outside that range is never written, and where two columns share an index only
                // the first in list order is written.
                columnInfo = GetColumnByDisplayIndex(index);
                if (columnInfo != null && !columnInfo.Hidden) {
                    userContainer.ColumnStates.Add
                        (new UserContainer.ColumnState(columnInfo.ColumnID, columnInfo.Width));
                }
            }

            userContainer.Save();
        }

        /// <summary>
        /// Returns the first state with a matching column ID and its position in the stored list,
        /// which becomes the column's DisplayIndex; when nothing matches, the outs are null and 0.
        /// </summary>
        private bool FindColumnStateByColumnID(int columnID, List<UserContainer.ColumnState> columnStates, out UserContainer.ColumnState columnStateFound, out int displayIndex) {
            columnStateFound = null;
            displayIndex = 0;
            int index = 0;
            foreach (UserContainer.ColumnState columnState in columnStates) {
                if (columnState.ColumnId == columnID) {
                    columnStateFound = columnState;
                    displayIndex = index;
                    return true;
                }
                index++;
            }

            return false;
        }

        /// <summary>
        /// A linear scan that returns the first column in list order with this DisplayIndex, or
        /// null when none has it.
        /// </summary>
        private GridColumnInfo GetColumnByDisplayIndex(int displayIndex) {
            foreach (GridColumnInfo colInfo in this.ColumnList) {
                if (colInfo.DisplayIndex == displayIndex) {
                    return colInfo;
                }
            }

            return null;
        }
    }
}
