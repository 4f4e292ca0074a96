/*
 * Supplies the home window project grid with its rows and column layout. The constructor copies
 * every record from ProjectListRecMgr.Instance.ListCollection into a sortable binding list, which
 * ProjectList exposes. UpdateList later clears, refills and re-sorts that same list.
 * FillDefaultGridInfo always adds a project name column. It adds total revenue and total expense
 * money columns only when the user may report on or view the project ledger.
 */
using System.Text;
using Simply.Domain.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Windows.Domain.CommonControls;

namespace Simply.Domain.HomeWindows.Controls
{
    /// <summary>
    /// This class sets up the information that will be put into the home window Project datagridview control
    /// </summary>
    public class ProjectListGridViewModel : ListGridViewModel
    {
        #region Variables

        /// <summary>
        /// Created once and reused by UpdateList, so grids bound through ProjectList follow the
        /// refreshed rows.
        /// </summary>
        private SortableBindingList<ProjectListRec> m_projectList;

        /// <summary>
        /// Cast to int as ColumnID; the numbers follow the order in which columns are added.
        /// </summary>
        private enum ColumnIDs
        {
            ProjectName = 0,
            TotalRevenue = 1,
            TotalExpense = 2
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectListGridViewModel()
        {
            m_projectList = new SortableBindingList<ProjectListRec>();
            CreateList();
        }

        #region Properties

        /// <summary>
        /// Return the Project list
        /// </summary>
        public SortableBindingList<ProjectListRec> ProjectList
        {
            get
            {
                return m_projectList;
            }
        }

        /// <summary>
        /// Returns the container ID
        /// </summary>
        public override int ContainerID
        {
            get { return 6054; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads rows in the manager's order without sorting; sorting happens only in UpdateList.
        /// </summary>
        private void CreateList()
        {
            foreach (ProjectListRec rec in ProjectListRecMgr.Instance.ListCollection)
            {
                m_projectList.Add(rec);
            }
        }

        /// <summary>
        /// Update the list
        /// </summary>
        public override void UpdateList()
        {
            // Clears in place instead of creating a new list, keeping existing bindings attached.
            m_projectList.Clear();

            foreach (ProjectListRec rec in ProjectListRecMgr.Instance.ListCollection)
            {
                m_projectList.Add(rec);
            }

            // Runs after every record is added, so the whole refilled list is re-sorted once.
            m_projectList.ApplySort();
        }

        /// <summary>
        /// Provide default grid layout structure
        /// </summary>
        protected override void FillDefaultGridInfo()
        {
            // Without either permission only the name column shows, at width 400. With either, the
            // name column is 200 and the revenue and expense columns are 100 each, for a total of
            // 400.
            bool bAllowReports = User.Instance.CanReportProjectLedger() || User.Instance.CanViewProjectLedger();

            DropdownTextGridColumnInfo projectNameColumn = new DropdownTextGridColumnInfo();
            projectNameColumn.HeaderTextStringFile = "NET_Homewindow";
            projectNameColumn.HeaderTextStringID = "REPORT_TS_PROJ";
            // The header is looked up from the same string file and ID stored on the two lines
            // above.
            projectNameColumn.HeaderText = SimplyLanguage.Instance.GetString("NET_Homewindow", "REPORT_TS_PROJ");
            projectNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            projectNameColumn.HeaderAlign = GridColumnAlign.Left;
            projectNameColumn.DataAlign = GridColumnAlign.Left;
            // Binds to the record's DisplayString property.
            projectNameColumn.DataPropertyName = "DisplayString";
            // Only this grid's name column sets HeaderTextContainsProjectName.
            projectNameColumn.HeaderTextContainsProjectName = true;
            projectNameColumn.Width = bAllowReports ? 200 : 400;
            projectNameColumn.ReadOnly = true;
            // The name column cannot be hidden, so at least one column always remains.
            projectNameColumn.CanHide = false;
            projectNameColumn.ColumnID = (int)ColumnIDs.ProjectName;
            DataGridViewInfo.ColumnList.Add(projectNameColumn);

            if (bAllowReports)
            {
                MoneyGridColumnInfo totalRevenueColumn = new MoneyGridColumnInfo();
                totalRevenueColumn.HeaderTextStringFile = "Income";
                totalRevenueColumn.HeaderTextStringID = "GMTOTREV_COL";
                totalRevenueColumn.HeaderText = SimplyLanguage.Instance.GetString("Income", "GMTOTREV_COL");
                totalRevenueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                totalRevenueColumn.HeaderAlign = GridColumnAlign.Center;
                totalRevenueColumn.DataAlign = GridColumnAlign.Right;
                totalRevenueColumn.DataPropertyName = "TotalRevenueAsAt";
                totalRevenueColumn.ShowSymbol = true;
                totalRevenueColumn.Width = 100;
                totalRevenueColumn.ReadOnly = true;
                totalRevenueColumn.ColumnID = (int)ColumnIDs.TotalRevenue;
                // The revenue column uses ColumnVisible1 and the expense column ColumnVisible2, in
                // the order they are added.
                totalRevenueColumn.VisiblePropertyName = "ColumnVisible1";
                DataGridViewInfo.ColumnList.Add(totalRevenueColumn);

                MoneyGridColumnInfo totalExpenseColumn = new MoneyGridColumnInfo();
                totalExpenseColumn.HeaderTextStringFile = "Brec";
                totalExpenseColumn.HeaderTextStringID = "BREXPENSE_TOTAL";
                totalExpenseColumn.HeaderText = SimplyLanguage.Instance.GetString("Brec", "BREXPENSE_TOTAL");
                totalExpenseColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                totalExpenseColumn.HeaderAlign = GridColumnAlign.Center;
                totalExpenseColumn.DataAlign = GridColumnAlign.Right;
                totalExpenseColumn.DataPropertyName = "TotalExpenseAsAt";
                totalExpenseColumn.ShowSymbol = true;
                totalExpenseColumn.Width = 100;
                totalExpenseColumn.ReadOnly = true;
                totalExpenseColumn.ColumnID = (int)ColumnIDs.TotalExpense;
                totalExpenseColumn.VisiblePropertyName = "ColumnVisible2";

                DataGridViewInfo.ColumnList.Add(totalExpenseColumn);
            }

            // Called after the optional columns, so the default order includes them when present.
            DataGridViewInfo.SetDefaultDisplayOrder();
        }
        #endregion
    }
}
