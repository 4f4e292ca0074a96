/*
 * Supplies the home window employee grid with its rows and column layout. The constructor loads
 * every record from EmployeeListRecMgr.Instance.ListCollection into one sortable binding list,
 * which EmployeeList exposes. UpdateList later clears and refills that same list and calls
 * ApplySort. FillDefaultGridInfo always adds an employee name column. It adds gross, deductions
 * and net money columns only when the user may report on or view the employee ledger, and it sets
 * the default display order last.
 */
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Support;
using Sage.Simply.Windows.Domain.CommonControls;

namespace Simply.Domain.HomeWindows.Controls
{
    /// <summary>
    /// This class sets up the information that will be put into the home window Employee datagridview control
    /// </summary>
    public class EmployeeListGridViewModel : ListGridViewModel
    {
        #region Variables

        /// <summary>
        /// Created once in the constructor and reused by UpdateList, so bindings made through
        /// EmployeeList stay attached to the live rows.
        /// </summary>
        private SortableBindingList<EmployeeListRecCdn> m_employeeList;

        /// <summary>
        /// Cast to int for each column's ColumnID; the numbers match the order in which the columns
        /// are added below.
        /// </summary>
        private enum ColumnIDs
        {
            EmployeeName = 0,
            GrossYTD = 1,
            DeductionYTD = 2,
            NetYTD = 3
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public EmployeeListGridViewModel()
        {
            m_employeeList = new SortableBindingList<EmployeeListRecCdn>();
            CreateList();
        }

        #region Properties

        /// <summary>
        /// Return the Employee list
        /// </summary>
        public SortableBindingList<EmployeeListRecCdn> EmployeeList
        {
            get
            {
                return m_employeeList;
            }
        }


        /// <summary>
        /// Returns the container ID
        /// </summary>
        public override int ContainerID
        {
            get { return 6053; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads rows without sorting; only UpdateList applies a sort afterwards.
        /// </summary>
        private void CreateList()
        {
            foreach (EmployeeListRecCdn rec in EmployeeListRecMgr.Instance.ListCollection)
            {
                m_employeeList.Add(rec);
            }
        }

        /// <summary>
        /// Update the list
        /// </summary>
        public override void UpdateList()
        {
            // Clears the existing list in place instead of replacing it, so a grid bound to
            // EmployeeList sees the refreshed rows.
            m_employeeList.Clear();

            foreach (EmployeeListRecCdn rec in EmployeeListRecMgr.Instance.ListCollection)
            {
                m_employeeList.Add(rec);
            }

            // Rows arrive in the manager's order, so ApplySort runs only after every record has
            // been added.
            m_employeeList.ApplySort();
        }

        /// <summary>
        /// Provide default grid layout structure
        /// </summary>
        protected override void FillDefaultGridInfo()
        {
            // Controls both the column set and the name width. Without either permission only the
            // name column appears, at width 400. With either permission the name column shrinks to
            // 160 and three money columns follow at 80, 110 and 80, giving a total of 430.
            bool bAllowReports = User.Instance.CanReportEmployeeLedger() || User.Instance.CanViewEmployeeLedger();

            DropdownTextGridColumnInfo nameColumn = new DropdownTextGridColumnInfo();
            nameColumn.HeaderTextStringFile = "Misc";
            nameColumn.HeaderTextStringID = "TSLKEMPLOYEE";
            // The header text comes from the same string file and ID recorded on the two lines
            // above.
            nameColumn.HeaderText = SimplyLanguage.Instance.GetString("Misc", "TSLKEMPLOYEE");
            nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            nameColumn.HeaderAlign = GridColumnAlign.Left;
            nameColumn.DataAlign = GridColumnAlign.Left;
            nameColumn.DataPropertyName = "Name";
            nameColumn.Width = bAllowReports ? 160 : 400; 
            nameColumn.ReadOnly = true;
            // The name column cannot be hidden, so the grid always keeps at least one column.
            nameColumn.CanHide = false;
            nameColumn.ColumnID = (int)ColumnIDs.EmployeeName;
            DataGridViewInfo.ColumnList.Add(nameColumn);

            if (bAllowReports)
            {
                MoneyGridColumnInfo grossColumn = new MoneyGridColumnInfo();
                grossColumn.HeaderTextStringFile = "NET_Shortcuts";
                grossColumn.HeaderTextStringID = "EMP_GROSSYTD";
                grossColumn.HeaderText = SimplyLanguage.Instance.GetString("NET_Shortcuts", "EMP_GROSSYTD");
                grossColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                grossColumn.HeaderAlign = GridColumnAlign.Center;
                grossColumn.DataAlign = GridColumnAlign.Right;
                // Binds to the record's GrossIncAsAt property. The deductions and net columns
                // below bind to HeldDedAsAt and NetIncAsAt.
                grossColumn.DataPropertyName = "GrossIncAsAt";  
                grossColumn.ShowSymbol = true;
                // Unlike the customer grid, this model marks the gross column as having
                // customizable header text, not the name column.
                grossColumn.HeaderTextCustomizable = true;
                grossColumn.Width = 80;
                grossColumn.ReadOnly = true;
                grossColumn.ColumnID = (int)ColumnIDs.GrossYTD;
                // The three optional columns use ColumnVisible1, ColumnVisible2 and ColumnVisible3
                // in the order they are added.
                grossColumn.VisiblePropertyName = "ColumnVisible1";

                DataGridViewInfo.ColumnList.Add(grossColumn);

                MoneyGridColumnInfo deductionsColumn = new MoneyGridColumnInfo();
                deductionsColumn.HeaderTextStringFile = "NET_Shortcuts";
                deductionsColumn.HeaderTextStringID = "EMP_DEDUCTIONSYTD";
                deductionsColumn.HeaderText = SimplyLanguage.Instance.GetString("NET_Shortcuts", "EMP_DEDUCTIONSYTD");
                deductionsColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                deductionsColumn.HeaderAlign = GridColumnAlign.Center;
                deductionsColumn.DataAlign = GridColumnAlign.Right;
                deductionsColumn.DataPropertyName = "HeldDedAsAt"; 
                deductionsColumn.ShowSymbol = true;
                deductionsColumn.Width = 110;
                deductionsColumn.ReadOnly = true;
                deductionsColumn.ColumnID = (int)ColumnIDs.DeductionYTD;
                deductionsColumn.VisiblePropertyName = "ColumnVisible2";
                DataGridViewInfo.ColumnList.Add(deductionsColumn);

                MoneyGridColumnInfo netColumn = new MoneyGridColumnInfo();
                netColumn.HeaderTextStringFile = "NET_Shortcuts";
                netColumn.HeaderTextStringID = "EMP_NETYTD";
                netColumn.HeaderText = SimplyLanguage.Instance.GetString("NET_Shortcuts", "EMP_NETYTD");
                netColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                netColumn.HeaderAlign = GridColumnAlign.Center;
                netColumn.DataAlign = GridColumnAlign.Right;
                netColumn.DataPropertyName = "NetIncAsAt";
                netColumn.ShowSymbol = true;
                netColumn.Width = 80;
                netColumn.ReadOnly = true;
                netColumn.ColumnID = (int)ColumnIDs.NetYTD;
                netColumn.VisiblePropertyName = "ColumnVisible3";

                DataGridViewInfo.ColumnList.Add(netColumn);
            }

            // Called once, after the permission-dependent columns have been added, so the default
            // order includes them when they are present.
            DataGridViewInfo.SetDefaultDisplayOrder();
        }
        #endregion
    }
}
