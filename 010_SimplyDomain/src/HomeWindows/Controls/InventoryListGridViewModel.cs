/*
 * Supplies the home window inventory grid with its rows, column layout and per-cell display rules.
 * Records from InventListRecMgr.Instance.ListCollection fill a SortableInventLstRecBindingList,
 * whose custom comparer keeps service items together when sorting numeric columns. UpdateList
 * refills that same list and sorts it again. FillDefaultGridInfo always adds an item column. When
 * the user may report on the inventory ledger or view inventory journals, it also adds quantity
 * and total columns and attaches formatting handlers that show service items as "--".
 */
using System.Text;
using Simply.Domain.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using System.Diagnostics;

namespace Simply.Domain.HomeWindows.Controls
{
    /// <summary>
    /// This class sets up the information that will be put into the home window Inventory datagridview control
    /// </summary>
    public class InventoryListGridViewModel : ListGridViewModel
    {
        #region Variables

        /// <summary>
        /// Uses the inventory-specific binding list rather than the generic SortableBindingList, so
        /// sorts on Money or double columns go through its service-aware comparer.
        /// </summary>
        private SortableInventLstRecBindingList m_inventoryList;

        /// <summary>
        /// Cast to int for ColumnID; the values follow the order in which columns are added.
        /// </summary>
        private enum ColumnIDs
        {
            InventoryItem = 0,
            Quantity = 1,
            Total = 2
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public InventoryListGridViewModel()
        {
            m_inventoryList = new SortableInventLstRecBindingList();
            CreateList();
        }

        #region Properties

        /// <summary>
        /// Return the Inventory list
        /// </summary>
        public SortableInventLstRecBindingList InventoryList
        {
            get
            {
                return m_inventoryList;
            }
        }

        /// <summary>
        /// Returns the container ID
        /// </summary>
        public override int ContainerID
        {
            get { return 6052; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the list once at construction, in the manager's order and without sorting.
        /// </summary>
        private void CreateList()
        {
            foreach (InventListRec rec in InventListRecMgr.Instance.ListCollection)
            {
                m_inventoryList.Add(rec);
            }
        }

        /// <summary>
        /// Update the list
        /// </summary>
        public override void UpdateList()
        {
            // Refills the existing list object so that bindings through InventoryList stay valid.
            m_inventoryList.Clear();

            foreach (InventListRec rec in InventListRecMgr.Instance.ListCollection)
            {
                m_inventoryList.Add(rec);
            }

            // Sorting runs after all rows are added, through the service-aware ApplySortCore of
            // the inventory list.
            m_inventoryList.ApplySort();
        }

        /// <summary>
        /// Provide default grid layout structure
        /// </summary>
        protected override void FillDefaultGridInfo()
        {
            // Unlike the other grids, the second condition checks permission to view inventory
            // journals, not a ledger. Without either permission only the item column shows, at
            // width 400. With either, the item column is 200 and quantity and total are 100 each.
            bool bAllowReports = User.Instance.CanReportInventoryLedger() || User.Instance.CanViewInventoryJournals();

            DropdownTextGridColumnInfo nameColumn = new DropdownTextGridColumnInfo();
            nameColumn.HeaderTextStringFile = "NET_Homewindow";
            nameColumn.HeaderTextStringID = "CNT_COLTITLE_ITEM";
            nameColumn.HeaderText = SimplyLanguage.Instance.GetString("NET_Homewindow", "CNT_COLTITLE_ITEM");
            nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            nameColumn.HeaderAlign = GridColumnAlign.Left;
            nameColumn.DataAlign = GridColumnAlign.Left;
            // Binds to DisplayStringWOTab on the record rather than to a plain name property.
            nameColumn.DataPropertyName = "DisplayStringWOTab";
            nameColumn.Width = bAllowReports ? 200 : 400;
            nameColumn.ReadOnly = true;
            // The item column cannot be hidden.
            nameColumn.CanHide = false;
            nameColumn.ColumnID = (int)ColumnIDs.InventoryItem;
            DataGridViewInfo.ColumnList.Add(nameColumn);
            if (bAllowReports)
            {
                DoubleGridColumnInfo quantityColumn = new DoubleGridColumnInfo();
                quantityColumn.HeaderTextStringFile = "Containr";
                quantityColumn.HeaderTextStringID = "CNTQUANTITY";
                quantityColumn.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTQUANTITY");
                quantityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                quantityColumn.HeaderAlign = GridColumnAlign.Center;
                quantityColumn.DataAlign = GridColumnAlign.Right;
                quantityColumn.DataPropertyName = "InStockAsAt";
                quantityColumn.Width = 100;
                quantityColumn.ReadOnly = true;
                quantityColumn.ColumnID = (int)ColumnIDs.Quantity;
                quantityColumn.VisiblePropertyName = "ColumnVisible1";
                // Hooked here so the handler exists only when the quantity column exists.
                quantityColumn.CellFormatting += new GridEventHandler(this.Quantity_Formatting);
                DataGridViewInfo.ColumnList.Add(quantityColumn);

                MoneyGridColumnInfo ledgerRecColumnInfo = new MoneyGridColumnInfo();
                ledgerRecColumnInfo.HeaderTextStringFile = "Misc";
                ledgerRecColumnInfo.HeaderTextStringID = "MISCTOTAL2";
                ledgerRecColumnInfo.HeaderText = SimplyLanguage.Instance.GetString("Misc", "MISCTOTAL2");
                ledgerRecColumnInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                ledgerRecColumnInfo.HeaderAlign = GridColumnAlign.Center;
                ledgerRecColumnInfo.DataAlign = GridColumnAlign.Right;
                ledgerRecColumnInfo.DataPropertyName = "CostStkAsAt";
                ledgerRecColumnInfo.ShowSymbol = true;
                ledgerRecColumnInfo.Width = 100;
                ledgerRecColumnInfo.ReadOnly = true;
                ledgerRecColumnInfo.ColumnID = (int)ColumnIDs.Total;
                ledgerRecColumnInfo.VisiblePropertyName = "ColumnVisible2";
                // The total column gets its own handler, which also rewrites the value for
                // non-service items.
                ledgerRecColumnInfo.CellFormatting += new GridEventHandler(this.Total_Formatting);

                DataGridViewInfo.ColumnList.Add(ledgerRecColumnInfo);
            }
            
            // Called after any optional columns are added, so the default order covers them.
            DataGridViewInfo.SetDefaultDisplayOrder();
        }

        /// <summary>
        /// Replaces the cell value with "--" for service items. Other items keep their quantity
        /// unchanged.
        /// </summary>
        private void Quantity_Formatting(object sender, GridEventArgs args)
        {
            InventListRec rec = args.SelectedLine as InventListRec;
            // The handler expects every grid line to be an InventListRec.
            Debug.Assert(rec != null);
            if (rec.Service)
            {
                args.CurrentItem = "--";
            }
        }

        /// <summary>
        /// Service items show "--". Any other item has its Money value replaced by the string from
        /// ToString(4, true), so the cell holds text rather than Money after this handler runs.
        /// </summary>
        private void Total_Formatting(object sender, GridEventArgs args)
        {
            InventListRec rec = args.SelectedLine as InventListRec;
            Debug.Assert(rec != null);
            if (rec.Service)
            {
                args.CurrentItem = "--";
            }
            else
            {
                // Assumes the cell value is a Sage.Simply.Domain.Entities.Money, which is what
                // CostStkAsAt is expected to supply.
                args.CurrentItem = ((Sage.Simply.Domain.Entities.Money)args.CurrentItem).ToString(4, true);
            }
        }
        #endregion
    }
}
