/*
 * Holds and validates the options of the general ledger report. The report's own choices are kept
 * in the inherited ReportOptions store: check boxes 1 to 5, ComboBox1, RadioBtn2 and RadioBtn3.
 * Account, department and company selection and the fiscal date range live in category objects
 * built once in the constructor and exposed as lists. Setters that change the layout call
 * ShowHideColumns, and several wrap the change in PrePropertySet and PostPropertySet.
 * InitAsDefaultTemplate resets everything in an order that matters, because clearing inactive
 * accounts also empties the account selection.
 */
using System;
using System.Text;

using Simply.Domain.HomeWindows.Tasks;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;


namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    public partial class GeneralLedgerOptionsModel : Simply.Framework.Domain.Reports.ReportOptionsModel
    {
        #region member variables and constants

        /// <summary>
        /// The ShowForeign values; CurrencyTextList pairs each with its display text in this same
        /// order.
        /// </summary>
        public const int SHOWLOCAL = 0;
        public const int SHOWFOR = 1;
        public const int SHOWSRC = 2;

        //SortBy
        public  const short SORTBYTRANSNUM = 1;
        public const short SORTBYDATE = 2;

        public const short SHOWTRANSCOMMENT = 1; // Show transaction comment
        public const short SHOWLINECOMMENT = 2; // Show line item comment in report

        /// <summary>
        /// The currency choices (ShowForeign) by the names the report builders use: home amounts
        /// only; home and foreign amounts, with totals; or each amount in its own currency.
        /// </summary>
        public enum ShowForeignType
        {
            DontShow = SHOWLOCAL,
            ShowWithTotals = SHOWFOR,
            ShowSource = SHOWSRC
        }

        /// <summary>
        /// The sort choices (SortBy) by the names the report builders use.
        /// </summary>
        public enum SortByType : short
        {
            DATE = SORTBYDATE
        }

        /// <summary>
        /// A second name set for SortBy. It holds the transaction-number value, while SortByType
        /// holds the date value.
        /// </summary>
        public enum SortByValue : short
        {
            JournalNumber = SORTBYTRANSNUM
        }

        /// <summary>
        /// The comment choices (CommentType): ENTRYLINE shows each line item's comment.
        /// </summary>
        public enum CommentTypes : short
        {
            ENTRYLINE = SHOWLINECOMMENT
        }

        /// <summary>
        /// The sort choices (SortBy) by the SDK's names.
        /// </summary>
        public enum SortByOptions : short
        {
            TransactionNumber = SORTBYTRANSNUM,
            Date = SORTBYDATE
        }

        /// <summary>
        /// The kinds of journal entry ReportHistoryUtil.GetJourEntEntryType gives, footnoted in the
        /// report: posted in the accountant's copy, or imported.
        /// </summary>
        public enum GLJourEntryTypes
        {
            AEPOSTED = Simply.Domain.Reports.Support.JournalEntryType.JourEntAcctCopy,
            AEIMPORT = Simply.Domain.Reports.Support.JournalEntryType.JourEntExcel
        }
        
        #region ResetAccountsWhenInsToCorr

        /// <summary>
        /// Raised by ResetAccountsList after the selection is cleared, with a null sender and null
        /// event args.
        /// </summary>
        public event EventHandler ResetMultiSelect;

        #endregion

        /// <summary>
        /// Assigned only in the constructor, so each category object stays the same for the model's
        /// lifetime.
        /// </summary>
        private DepartmentsCategory m_selectDepts;
        private CompaniesCategory m_selectCompanies;
        private GLFiscalDateRange m_dateRange;
        private AccountSelectCategory m_acctSelectCategory;

        #endregion

        #region constructors

        /// <summary>
        /// The date range is built before the account category because the category receives it.
        /// CreateDateRange and AcctFilterQualifier are virtual and are called here, so a subclass
        /// override runs before that subclass's own constructor body and cannot rely on fields set
        /// there.
        /// </summary>
        public GeneralLedgerOptionsModel()
        {
            m_selectDepts = new GLDepartmentsCategory(this);
            m_selectCompanies = new GLCompaniesCategory(this);
            m_dateRange = CreateDateRange();
            m_acctSelectCategory = new AccountMultiYearSelectCategory(this, 1, AcctFilterQualifier, m_dateRange);
        }

        #endregion

        #region public properties

        /// <summary>
        /// OK is enabled only while at least one account is selected; the department and company
        /// lists are not checked.
        /// </summary>
        public override bool EnableOKButton
        {
            get { return AccountList.Count > 0; }
        }

        public Simply.Framework.Domain.Reports.IMultiSelect AccountCategory
        {
            get { return m_acctSelectCategory; }
        }

        public GLFiscalDateRange DateRange
        {
            get { return m_dateRange; }
        }

        public bool UseDepartments
        {
            get { return CompOther.Instance.UseDepartments; }
        }

        /// <summary>
        /// Builds a new three-entry list on every read, pairing localized text with the ShowForeign
        /// values 0, 1 and 2 in that order.
        /// </summary>
        public ListItemCollection CurrencyTextList
        {
            get
            {
                ListItemCollection currencyList = new ListItemCollection();
                currencyList.AddOneDataLine(SimplyLanguage.Instance.GetString("Genledre", "GLRSHOWLOCAL"), SHOWLOCAL);
                currencyList.AddOneDataLine(SimplyLanguage.Instance.GetString("Genledre", "GLRSHOWLOCALANDFOR"), SHOWFOR);
                currencyList.AddOneDataLine(SimplyLanguage.Instance.GetString("Genledre", "GLRSHOWLOCALORFOR"), SHOWSRC);
                return currencyList;
            }
        }

        /// <summary>
        /// The setter copies each ID into the category's existing list instead of swapping in the
        /// given list. SelectedItemIdList therefore reads the new contents.
        /// </summary>
        public IBasicList AccountList
        {
            get { return m_acctSelectCategory.SelectedItemIdList; }
            set
            {
                m_acctSelectCategory.SelectedItemIdList.Clear();
                foreach (int acctId in value)
                {
                    m_acctSelectCategory.SelectedItemIdList.Add(acctId);
                }
            }
        }

        /// <summary>
        /// Stored in ComboBox1. Every assignment recomputes the visible columns, even when the
        /// value is unchanged.
        /// </summary>
        public int ShowForeign
        {
            get { return ReportOptions.ComboBox1; }
            set
            {
                ReportOptions.ComboBox1 = value;
                ShowHideColumns();
            }
        }

        public short SortBy
        {
            get { return ReportOptions.RadioBtn2; }
            set { ReportOptions.RadioBtn2 = value; }
        }

        public short CommentType
        {
            get { return ReportOptions.RadioBtn3; }
            set { ReportOptions.RadioBtn3 = value; }
        }

        /// <summary>
        /// Stored in check box 1. Every assignment, changed or not, empties the selected account
        /// list, so a caller that wants a selection must set it afterwards.
        /// </summary>
        public bool IncludeInactive
        {
            get { return ReportOptions.GetCheckBoxOption(1); }
            set
            {
                ReportOptions.SetCheckBoxOption(1, value);
                SelectedItemIdList.Clear();
            }
        }

        public bool ShowCorrections
        {
            get { return ReportOptions.GetCheckBoxOption(2); }
            set { ReportOptions.SetCheckBoxOption(2, value); }
        }

        /// <summary>
        /// On a real change, the setter notifies, stores check box 3, resets the department options
        /// only when switching on, then recomputes the columns. PrePropertySet sits inside the try,
        /// so PostPropertySet runs even if PrePropertySet throws.
        /// </summary>
        public bool ShowDepartments
        {
            get { return ReportOptions.GetCheckBoxOption(3); }
            set
            {
                if (ShowDepartments != value)
                {
                    try
                    {
                        PrePropertySet("ShowDepartments", ShowDepartments, value);
                        ReportOptions.SetCheckBoxOption(3, value);
                        if (ShowDepartments)
                        {
                            SelectDepts.SetDefaultDeptOptions();
                        }
                        ShowHideColumns();
                    }
                    finally { PostPropertySet("ShowDepartments", value); }
                }
            }
        }

        /// <summary>
        /// Stored in check box 4 with change notification; unlike ShowDepartments, it does not
        /// recompute columns.
        /// </summary>
        public bool GroupByCompanies
        {
            get { return ReportOptions.GetCheckBoxOption(4); }
            set
            {
                if (GroupByCompanies != value)
                {
                    try
                    {
                        PrePropertySet("GroupByCompanies", GroupByCompanies, value);
                        ReportOptions.SetCheckBoxOption(4, value);
                    }
                    finally { PostPropertySet("GroupByCompanies", value); }
                }
            }
        }

        public bool ShowDepositSlipDetails
        {
            get { return ReportOptions.GetCheckBoxOption(5); }
            set
            {
                if (ShowDepositSlipDetails != value)
                {
                    try
                    {
                        PrePropertySet("ShowDepositSlipDetails", ShowDepositSlipDetails, value);
                        ReportOptions.SetCheckBoxOption(5, value);
                    }
                    finally { PostPropertySet("ShowDepositSlipDetails", value); }
                }
            }
        }

        public override string ReportOptionsTitle
        {
            get { return TerminologyBridge.Create().GeneralLedgerReportTitle; }
        }

        /// <summary>
        /// Read from the user's preferences rather than from ReportOptions, so it has no setter
        /// here.
        /// </summary>
        public bool BreakOnPageBreak
        {
            get { return UserPreference.Instance.PageBreakByAccount; }
        }

        /// <summary>
        /// The same list AccountList returns, so clearing one clears the other.
        /// </summary>
        public IBasicList SelectedItemIdList
        {
            get { return AccountList; }
        }

        public DepartmentsCategory SelectDepts
        {
            get { return m_selectDepts; }
        }

        public CompaniesCategory SelectCompanies
        {
            get { return m_selectCompanies; }
        }

        /// <summary>
        /// Passed to the account category in the constructor; a subclass can override it to pass a
        /// different value.
        /// </summary>
        protected virtual int AcctFilterQualifier
        {
            get { return 1; }
        }

        #endregion

        #region implementation of public/protected methods

        /// <summary>
        /// IncludeInactive = false runs before SelectAll because its setter empties the account
        /// list. With the two swapped, the default template would end with zero accounts and
        /// EnableOKButton false.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            SortBy = SORTBYTRANSNUM;
            CommentType = SHOWTRANSCOMMENT;
            IncludeInactive = false;
            ShowCorrections = false;
            ShowDepartments = false;
            ShowDepositSlipDetails = false;
            GroupByCompanies = false;
            ShowForeign = SHOWLOCAL;
            DateRange.FiscalYear = 1000;
            DateRange.InitDates();
            m_acctSelectCategory.SelectAll();
            SelectCompanies.Initialize();
        }

        /// <summary>
        /// Clears the selection, then lets listeners reset their multi-select; the null check skips
        /// the raise when nobody has subscribed.
        /// </summary>
        public void ResetAccountsList()
        {
            SelectedItemIdList.Clear();
            if (ResetMultiSelect != null)
            {
                ResetMultiSelect(null, null);
            }
        }

        public override bool CanDisplayReportOptions()
        {
            return VersionFactoryDomain.Instance.CreateReportValidationUtil().CanDisplayFinancialStatements();
        }

        /// <summary>
        /// Returns false before base validation runs whenever the report may not be displayed.
        /// </summary>
        public override bool ValidateOptions()
        {
            if (!CanDisplayReportOptions())
            {
                return false;
            }
            return base.ValidateOptions();
        }

        /// <summary>
        /// Called from the constructor; subclasses override it to supply their own date range.
        /// </summary>
        protected virtual GLFiscalDateRange CreateDateRange()
        {
            return new GLFiscalDateRange(this);
        }

        #endregion

        #region implementation of abstract methods

        protected override int CreateReportTypeID()
        {
            return 244;
        }

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
        {
            return VersionFactoryDomain.Instance.CreateGeneralLedgerReportInfo(this);
        }

        /// <summary>
        /// Looks the account up through the history helper held by DateRange.
        /// </summary>
        protected override int ConvertAcctInternalIdToAcctNum(int internalId)
        {
            return DateRange.HistUtil.GetAcctRecByInternalId(internalId).AcctNum.AcctNumAsID;
        }

        /// <summary>
        /// The reverse of ConvertAcctInternalIdToAcctNum: it wraps the number in an AcctNum and
        /// returns the found record's ID.
        /// </summary>
        protected override int ConvertAcctNumToAcctInternalId(int AcctNumAsId)
        {
            return DateRange.HistUtil.GetAcctRecByAcctNum(new AcctNum(AcctNumAsId)).ID;
        }

        #endregion

        public IBasicList DepartmentList
        {
            get { return m_selectDepts.SelectedItemIdList; }
        }

        public IBasicList CompanyList
        {
            get { return m_selectCompanies.SelectedItemIdList; }
        }
    }
}
