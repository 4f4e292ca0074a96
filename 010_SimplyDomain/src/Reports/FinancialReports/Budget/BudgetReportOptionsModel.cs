using System.Text;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.Budget
{
    /// <summary>
    /// BudgetReportOptionsModel helps configure the options
    /// for the budget report.
    /// </summary>
    public class BudgetReportOptionsModel : ReportOptionsModel
    {
        #region Member Variables
        /// <summary>
        /// Manages the period range to use for this report.
        /// </summary>
        private BudgetPeriodRange m_periodRange;

        /// <summary>
        /// Manages the selection of departments for the report.
        /// </summary>
        private DepartmentsCategory m_selectDepts;
        #endregion

        #region temporary user selection
        /// <summary>
        /// Manages the selection of the budgeted accounts.
        /// </summary>
        private BudgetAccountSelectCategory m_acctSelectCategory;
        #endregion

        #region Constructors
        /// <summary>
        /// Create a new BudgetReportOptionsModel.
        /// </summary>
        public BudgetReportOptionsModel()
        {
            // Sub-objects get this model so their option changes go through its Pre/Post property
            // calls.
            m_selectDepts = new DepartmentsCategory(this);
            m_periodRange = new BudgetPeriodRange(this);

            // 1 is the checkbox ID for including inactive accounts.
            m_acctSelectCategory = new BudgetAccountSelectCategory(this, 1);
        }
        #endregion

        #region Public properties to the user
        /// <summary>
        /// Gets the budget period range to use to run the report.
        /// </summary>
        public BudgetPeriodRange BudgetPeriodRange
        {
            get { return m_periodRange; }
        }

        /// <summary>
        /// Gets the report title for this report.
        /// </summary>
        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("Misc", "STR_BUDGET"); }
        }

        /// <summary>
        /// Gets the account selector to use to select the accounts to use for this report.
        /// </summary>
        public IMultiSelect AccountCategory
        {
            get { return m_acctSelectCategory; }
        }

        /// <summary>
        /// Tells the caller if they should enable the OK button. Some reports on
        /// the Reports tree don't require the user to specify options, so they should be able
        /// to click OK without bringing up the margins dialog at all. In other cases, more
        /// information is required to run the report.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                // OK needs at least one selected account; the builder returns an empty report
                // without accounts.
                return (this.AccountList.Count > 0);
            }
        }

        public IBasicList AccountList
        {
            get { return m_acctSelectCategory.SelectedItemIdList; }
            // Replaces the whole selection; each element must be a boxed int or the cast throws.
            set
            {
                this.m_acctSelectCategory.SelectedItemIdList.Clear();

                foreach (object accountId in value)
                {
                    int acctID = (int)accountId;
                    this.m_acctSelectCategory.SelectedItemIdList.Add(acctID);
                }
            }
        }

        /// <summary>
        /// Gets the account numbers of the selected accounts.
        /// </summary>
        public IBasicList SelectedAccountNumList
        {
            get
            {
                // Converts selected list IDs to account numbers, which the budget data loads and
                // drill-down use; a recordless ID makes the cast yield null and the next line
                // throw.
                BasicList<int> newAccountNumList = new BasicList<int>();

                foreach (int accountId in this.AccountList)
                {
                    AccountListRec acctListRec = AccountListRecMgr.Instance.GetRecById(accountId) as AccountListRec;
                    newAccountNumList.Add(acctListRec.IAcctNum.AcctNumAsID);
                }
                return newAccountNumList;
            }
        }

        /// <summary>
        /// Gets whether or not the user is allowed to run this report for the
        /// specific departments (as opposed to displaying just the totals).
        /// </summary>
        public bool CanShowDepartments
        {
            get { return CompOther.Instance.UseDepartments; }
        }

        /// <summary>
        /// Gets and Sets whether or not the report should be displayed 
        /// so it shows the totals for specific departments. If this is
        /// true, the user selects the department to base the report on.
        /// </summary>
        public bool ShowDepartments
        {
            // Stored as checkbox option 3 in the saved report options, so the number must stay
            // stable for saved reports.
            get { return ReportOptions.GetCheckBoxOption(3); }
            set
            {
                if (ShowDepartments != value)
                {
                    try
                    {
                        // we don't want the other controls to try to get messed with as this is
                        // a user control class that handles switching the selection. So we have
                        // to do this between the Pre and Post calls. There should be no activity in the
                        // middle of the pre and Post calls!
                        this.PrePropertySet("ShowDepartments", ShowDepartments, value);

                        this.ReportOptions.SetCheckBoxOption(3, value);

                        // Turning departments on with none selected fills in the default active
                        // departments.
                        if (this.ShowDepartments)
                            this.SelectDepts.SetDefaultDeptOptions();

                        // Department column visibility follows this flag.
                        ShowHideColumns();
                    }
                    finally
                    {
                        // set the controls back in the pre call back
                        this.PostPropertySet("ShowDepartments", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the object that encapsulates the departments, account numbers, and
        /// other properties related to selecting the exact accounts and departments the
        /// user wants to include.
        /// </summary>
        public DepartmentsCategory SelectDepts
        {
            get { return m_selectDepts; }
        }

        public virtual AccountListModel GetAccountListModel(bool includeInactive)
        {
            BudgetAcctListRecFilter filter = new BudgetAcctListRecFilter(includeInactive);
            return new AccountListModel(filter);
        }
        #endregion

        #region default option template creators
        /// <summary>
        /// Creates a template of default report options.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // Landscape suits the period columns that widen the report.
            SetLandScapeAsDefault();

            BudgetPeriodRange.InitAsDefaultTemplate();

            this.AccountCategory.IncludeInactive = false;
            this.AccountCategory.SelectAll();

            // Departments start off so the default report lists one line per account.
            ShowDepartments = false;
        }
        #endregion

        #region Report Infrastructure
        /// <summary>
        /// Override to return the report type id of the budget report.
        /// </summary>
        /// <returns>The report type id.</returns>
        protected override int CreateReportTypeID()
        {
            // Fixed report type ID identifying this report; saved reports depend on it.
            return 383;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new BudgetReportInfo(this);
        }
        #endregion

        /// <summary>
        /// An Account select category that gets its data from the BudgetAcctListRecFilter.
        /// </summary>
        private class BudgetAccountSelectCategory : AccountSelectCategory
        {
            /// <summary>
            /// Create a new BudgetAccountSelectCategory.
            /// </summary>
            /// <param name="opts">The owning options object.</param>
            /// <param name="includeInactiveChkID">The id of the include inactive checkbox.</param>
            public BudgetAccountSelectCategory(ReportOptionsModel opts, int includeInactiveChkID)
                : base(opts, includeInactiveChkID)
            {
            }

            /// <summary>
            /// Create the account selector list.
            /// </summary>
            /// <returns>The collection of items.</returns>
            public override ListItemCollection CreateList()
            {
                AccountListModel model = new AccountListModel(new BudgetAcctListRecFilter(this.IncludeInactive));
                // When accounts are not shown in transaction order, the list is sorted by display
                // text.
                if (CompOther.Instance.AcctInTrn == false)
                    model.SortByDisplayString();

                return model;
            }
        }
    }
}
