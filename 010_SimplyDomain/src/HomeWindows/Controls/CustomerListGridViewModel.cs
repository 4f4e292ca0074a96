/*
 * Supplies the home window customer grid with its rows and column layout. The constructor copies
 * every record from CustomerListRecMgr.Instance.ListCollection into a sortable binding list, which
 * CustomerList exposes for binding. UpdateList later rebuilds that same list object in place and
 * re-sorts it. FillDefaultGridInfo adds column descriptions to DataGridViewInfo.ColumnList: a name
 * column always, plus telephone and balance columns only when the current user may report on or
 * view the customer ledger.
 */
using System.Text;
using Simply.Domain.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Windows.Domain.CommonControls;

namespace Simply.Domain.HomeWindows.Controls
{
    /// <summary>
    /// This class sets up the information that will be put into the home window Customer datagridview control
    /// </summary>
    public class CustomerListGridViewModel : ListGridViewModel
    {
        #region Variables

        /// <summary>
        /// Created once in the constructor and never replaced, so a grid bound through CustomerList
        /// keeps seeing the rows that UpdateList refills.
        /// </summary>
        private SortableBindingList<CustomerListRec> m_customerList;

        /// <summary>
        /// Stored as each column's ColumnID; the values follow the order in which
        /// FillDefaultGridInfo adds the columns.
        /// </summary>
        private enum ColumnIDs
        {
            CustomerName = 0,
            Telephone = 1,
            Balance = 2
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerListGridViewModel()
        {
            m_customerList = new SortableBindingList<CustomerListRec>();
            CreateList();
        }

        #region Properties

        /// <summary>
        /// Return the Customer list
        /// </summary>
        public SortableBindingList<CustomerListRec> CustomerList
        {
            get
            {
                return m_customerList;
            }
        }

        /// <summary>
        /// Returns the container ID
        /// </summary>
        public override int ContainerID
        {
            get { return 6050; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the list in the manager's collection order without sorting it; only UpdateList
        /// calls ApplySort.
        /// </summary>
        private void CreateList()
        {
            foreach (CustomerListRec rec in CustomerListRecMgr.Instance.ListCollection)
            {
                m_customerList.Add(rec);
            }
        }

        /// <summary>
        /// Provide default grid layout structure
        /// </summary>
        protected override void FillDefaultGridInfo()
        {
            // Decides the whole layout. With neither permission the grid shows only the name
            // column at width 400. With either permission it shows name at 200 plus telephone and
            // balance at 100 each, so the total width is still 400.
            bool bAllowReports = User.Instance.CanReportCustomerLedger() || User.Instance.CanViewCustomerLedger();

            DropdownTextGridColumnInfo nameColumnInfo = new DropdownTextGridColumnInfo();
            nameColumnInfo.HeaderTextStringFile = "status";
            nameColumnInfo.HeaderTextStringID = "STAT_CNTR_CUSNAME";
            // The header text is looked up now from the same string file and ID recorded on the
            // two lines above, so the pair and the text agree.
            nameColumnInfo.HeaderText = SimplyLanguage.Instance.GetString("status", "STAT_CNTR_CUSNAME");
            nameColumnInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            nameColumnInfo.HeaderAlign = GridColumnAlign.Left;
            nameColumnInfo.DataAlign = GridColumnAlign.Left;
            nameColumnInfo.DataPropertyName = "Name";
            nameColumnInfo.HeaderTextCustomizable = true;
            nameColumnInfo.Width = bAllowReports ? 200 : 400;
            nameColumnInfo.ReadOnly = true;
            // The name column cannot be hidden, so the grid keeps at least one visible column.
            nameColumnInfo.CanHide = false;
            nameColumnInfo.ColumnID = (int)ColumnIDs.CustomerName;
            DataGridViewInfo.ColumnList.Add(nameColumnInfo);
            if (bAllowReports)
            {
                TextGridColumnInfo telephoneColumnInfo = new TextGridColumnInfo();
                telephoneColumnInfo.HeaderTextStringFile = "NET_Containr";
                telephoneColumnInfo.HeaderTextStringID = "CNT_TELEPHONE";
                telephoneColumnInfo.HeaderText = SimplyLanguage.Instance.GetString("NET_Containr", "CNT_TELEPHONE");
                telephoneColumnInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                telephoneColumnInfo.HeaderAlign = GridColumnAlign.Center;
                telephoneColumnInfo.DataAlign = GridColumnAlign.Left;
                telephoneColumnInfo.DataPropertyName = "Phone";
                telephoneColumnInfo.Width = 100;
                telephoneColumnInfo.ReadOnly = true;
                telephoneColumnInfo.ColumnID = (int)ColumnIDs.Telephone;
                // Each optional column names its own visibility property, numbered in the order
                // the optional columns are added.
                telephoneColumnInfo.VisiblePropertyName = "ColumnVisible1";
                DataGridViewInfo.ColumnList.Add(telephoneColumnInfo);

                MoneyGridColumnInfo ledgerRecColumnInfo = new MoneyGridColumnInfo();
                ledgerRecColumnInfo.HeaderTextStringFile = "Ledger";
                ledgerRecColumnInfo.HeaderTextStringID = "GEN_BALTAB";
                ledgerRecColumnInfo.HeaderText = SimplyLanguage.Instance.GetString("Ledger", "GEN_BALTAB");
                ledgerRecColumnInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                ledgerRecColumnInfo.HeaderAlign = GridColumnAlign.Center;
                ledgerRecColumnInfo.DataAlign = GridColumnAlign.Right;
                ledgerRecColumnInfo.DataPropertyName = "BalanceAsAt";
                ledgerRecColumnInfo.ShowSymbol = true;
                ledgerRecColumnInfo.Width = 100;
                ledgerRecColumnInfo.ReadOnly = true;
                ledgerRecColumnInfo.ColumnID = (int)ColumnIDs.Balance;
                ledgerRecColumnInfo.VisiblePropertyName = "ColumnVisible2";

                DataGridViewInfo.ColumnList.Add(ledgerRecColumnInfo);
            }

            // Runs after every column has been added, so the default order also covers the
            // optional columns when they are present.
            DataGridViewInfo.SetDefaultDisplayOrder();
        }

        /// <summary>
        /// Update the list
        /// </summary>
        public override void UpdateList()
        {
            // Clearing and refilling the existing list, rather than creating a new one, keeps any
            // binding to CustomerList pointing at current data.
            m_customerList.Clear();

            foreach (CustomerListRec rec in CustomerListRecMgr.Instance.ListCollection)
            {
                m_customerList.Add(rec);
            }

            // Adding the records leaves them in collection order, so the refilled list goes
            // through ApplySort again.
            m_customerList.ApplySort();
        }

        #endregion
    }
}
