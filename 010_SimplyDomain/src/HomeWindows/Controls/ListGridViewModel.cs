using Simply.Domain.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Simply.Framework.Domain;
using Sage.Simply.Common.Interfaces;
using Simply.Domain.Utility;

namespace Simply.Domain.HomeWindows.Controls {
    /// <summary>
    /// Base model providing the real data that drives the list viewer
    /// </summary>
    public abstract class ListGridViewModel  {
        /// <summary>
        /// Created lazily on first access through DataGridViewInfo.
        /// </summary>
        private GridViewInfo m_gridViewInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        public ListGridViewModel() {
            // Do nothing
        }
        /// <summary>
        /// Gets the container ID used in the grid properties.
        /// </summary>
        public abstract int ContainerID { get; }

        /// <summary>
        /// Gets the data necessary to control the grid view control in the form
        /// </summary>
        public GridViewInfo DataGridViewInfo {
            get {
                // Lazily creates the info, binds it and fills the default columns on first use, so
                // the derived FillDefaultGridInfo is never called from the base constructor.
                if (m_gridViewInfo == null) {
                    m_gridViewInfo = new GridViewInfo();
                    m_gridViewInfo.DataBindingInstance = new GridViewBindingInstance(m_gridViewInfo);
                    FillDefaultGridInfo();
                }

                return m_gridViewInfo;
            }
        }
        /// <summary>
        /// Updates the list displayed in the grid.  Called for example when a new account is created Learn.
        /// </summary>
        public abstract void UpdateList();

        /// <summary>
        /// Sets up the grid view info entries.  Implemented in derived class to show the correct columns and
        /// headings as required
        /// </summary>
        protected abstract void FillDefaultGridInfo();

        /// <summary>
        /// Called to load the column properties of the grid
        /// </summary>
        public void Load() {
            // The container ID is assigned here, so Load must run before Save for the layout to go
            // to this grid's container.
            DataGridViewInfo.ID = this.ContainerID;

            // A separate info is loaded so the saved widths and display order don't overwrite the
            // default columns; only the hidden flags are copied back.
            GridViewInfo gridInfoUserContainer = new GridViewInfo();
            gridInfoUserContainer.ID = ContainerID;

            // Both lists share the same column objects, so the temporary load also changes width
            // and display index on the real columns.
            foreach (GridColumnInfo col in DataGridViewInfo.ColumnList) {
                gridInfoUserContainer.ColumnList.Add(col);
            }

            if (gridInfoUserContainer.Load()) {
                // Apply the data to the DataGridViewInfo
                for (int index = 0, listCount = DataGridViewInfo.ColumnList.Count; index < listCount; index++) {
                    // Index-based copy relies on both lists holding the columns in the same order,
                    // which the copy above ensures.
                    DataGridViewInfo.ColumnList[index].Hidden = gridInfoUserContainer.ColumnList[index].Hidden;
                }
            }
        }

        /// <summary>
        /// Called to save the column properties of the grid
        /// </summary>
        public void Save() {
            // Update the display indexes based upon list order
            if (!ConnectionManager.Instance.IsConnectionOpen) {
                // Saving needs an open database connection; without one the layout is silently not
                // saved.
                return;
            }

            if (SimplySystem.Instance.IsForcingShutDown) {
                return;
            }

            // The display index is reset from list position, so saved order follows ColumnList
            // order rather than any order loaded earlier.
            for (int index = 0, listCount = this.DataGridViewInfo.ColumnList.Count; index < listCount; index++) {
                this.DataGridViewInfo.ColumnList[index].DisplayIndex = index;
            }

            // The save runs inside a transaction, and its result is not checked.
            SimplySystem.Instance.TransactionManager.DoTransaction(this.DataGridViewInfo.Save);
        }
    }
}
