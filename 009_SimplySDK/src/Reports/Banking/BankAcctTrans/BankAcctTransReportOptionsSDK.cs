using SDKFS = SimplySDK.Support;
using Simply.Domain.Reports.BankingReports.BankAcctTransReport;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Framework.Domain.Reports;
using System.Collections;
using System;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Simply.Domain.Reports.ListModels;
using Sage.Simply.Domain.Entities.ReferenceValues;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.Banking.BankAcctTrans
{
    //Added namespace for constants
    using SimplySDK.Library;

    /// <summary>
	/// Controls the Bank Account Reconciliation Report options
	/// </summary>
    public class BankAcctTransReportOptionsSDK : ReportOptionsSDK
    {
        /// <summary>
        /// The selection helper is created once per options object and is shared by every
        /// account-selection method.
        /// </summary>
        private ICategorySDK m_category;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:System.Object"/> class.
        /// </summary>
        public BankAcctTransReportOptionsSDK()
        {
            // The options model has to be registered before any member runs, because
            // BankAcctTransReportOptions casts the base ReportOptions on every access.
            SetReportOptionsModel(new BankAcctTransOptionsModel());
            m_category = new SelectCategorySDK();

         }

        private ICategorySDK Category
        {
            get { return m_category; }
        }    

        #region Functions

        /// <summary>
        /// get the options model
        /// </summary>
        protected BankAcctTransOptionsModel BankAcctTransReportOptions
        {
            // The "as" cast yields null if the base holds another model type, and every member
            // here would then fail.
            get { return ReportOptions as BankAcctTransOptionsModel; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [include inactive].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [include inactive]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeInactive
        {
            get { return BankAcctTransReportOptions.IncludeInactive; }
            set 
            {
                BankAcctTransReportOptions.IncludeInactive = value; 
                // Changing the inactive filter changes which accounts are listed, so earlier
                // selections are dropped rather than kept pointing at a different list.
                BankAcctTransReportOptions.SelectedItemIdList.Clear();
            }
        }

        /// <summary>
        /// Checks the current year radio button.
        /// </summary>
        /// <returns>true, if button is successfully checked</returns>
        public bool CheckCurrentYear()
        {
            // Setting the fiscal year by value; the return reads the date range back to confirm it
            // took effect.
            BankAcctTransReportOptions.DateRange.FiscalYear = (int)FiscalYearOptions.CurrentYear;    
            return IsCurrentYearChecked();
        }

        /// <summary>
        /// Checks the previous year radio button.
        /// </summary>
        /// <returns>true, if button is successfully checked</returns>
        public bool CheckPreviousYear()
        {
            BankAcctTransReportOptions.DateRange.FiscalYear = (int)FiscalYearOptions.PreviousYear;
            return IsPreviousYearChecked();
        }

        /// <summary>
        /// Determines whether the current year radio button is checked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if the current year radio button is checked; otherwise, <c>false</c>.
        /// </returns>
        public bool IsCurrentYearChecked()
        {
            return BankAcctTransReportOptions.DateRange.IsCurrentYear;
        }

        /// <summary>
        /// Determines whether the previous year radio button is checked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if the previous year radio button is checked; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPreviousYearChecked()
        {
            return BankAcctTransReportOptions.DateRange.IsLastYear;
        }

        /// <summary>
        /// Determines whether the home currency check box is selected.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if it is selected; otherwise, <c>false</c>.
        /// </returns>
        public bool IsHomeCurrencySelected()
        {
            // ShowForeign stores the currency choice as a short, so each check casts the enum to
            // compare.
            return BankAcctTransReportOptions.ShowForeign == (short)ForeignCurrencyListModel.SelectedCurrencies.HomeCurrency;
        }

        /// <summary>
        /// Determines whether the home and foreign currency check box is selected.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if it is selected; otherwise, <c>false</c>.
        /// </returns>
        public bool IsHomeAndForeignCurrenciesSelected()
        {
            return BankAcctTransReportOptions.ShowForeign == (short)ForeignCurrencyListModel.SelectedCurrencies.HomeAndForeignCurrencies;
        }

        /// <summary>
        /// Determines whether the currency of each radio button is selected.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if it is selected; otherwise, <c>false</c>.
        /// </returns>
        public bool IsCurrencyOfEachSelected()
        {
            return BankAcctTransReportOptions.ShowForeign == (short)ForeignCurrencyListModel.SelectedCurrencies.CurrencyOfEach;
        }

        /// <summary>
        /// Selects the home currency check box.
        /// </summary>
        /// <returns>true, if it successfully selects the home currency check box</returns>
        public bool SelectHomeCurrency()
        {
            BankAcctTransReportOptions.ShowForeign = (short)ForeignCurrencyListModel.SelectedCurrencies.HomeCurrency;
            return IsHomeCurrencySelected();
        }

        /// <summary>
        /// Selects the home and foreign currency check box.
        /// </summary>
        /// <returns>true, if it successfully selects the home and foreign currency check box</returns>
        public bool SelectHomeAndForeignCurrencies()
        {
            BankAcctTransReportOptions.ShowForeign = (short)ForeignCurrencyListModel.SelectedCurrencies.HomeAndForeignCurrencies;
            return IsHomeAndForeignCurrenciesSelected();
        }

        /// <summary>
        /// Selects the currency of each radio button.
        /// </summary>
        /// <returns>true, if it successfully selects the currency of each radio button</returns>
        public bool SelectCurrencyOfEach()
        {
            BankAcctTransReportOptions.ShowForeign = (short)ForeignCurrencyListModel.SelectedCurrencies.CurrencyOfEach;
            return IsCurrencyOfEachSelected();
        }

        /// <summary>
        /// Gets the show account at ndx.
        /// </summary>
        /// <param name="index">The index.</param>
        public string GetShowAccountAtNdx(int index)
        {
            // List IDs are 0-based while the SDK index is 1-based: index 1 matches the item with
            // ID 0. An index with no match returns an empty string.
            foreach (IListItem list in BankAcctTransReportOptions.CurrencyTextList.ListCollection)
            {
                if (list.ID == index - 1)
                {
                    return list.DisplayString;
                }
            }
            return "";
        }

        /// <summary>
        /// Gets the start date.
        /// </summary>
        public string GetStartDate()
        {
            return BankAcctTransReportOptions.DateRange.StartDateUI.DateString;
        }

        /// <summary>
        /// Gets the finish date.
        /// </summary>
        public string GetFinishDate()
        {
            return BankAcctTransReportOptions.DateRange.EndDateUI.DateString;
        }

        /// <summary>
        /// Gets the start dates.
        /// </summary>
        public string[] GetStartDates()
        {
            return Helpers.GetDates(BankAcctTransReportOptions.DateRange.StartDatesList.ToArray());
        }

        /// <summary>
        /// Gets the finish dates.
        /// </summary>
        public string[] GetFinishDates()
        {
            return Helpers.GetDates(BankAcctTransReportOptions.DateRange.EndDatesList.ToArray());
        }

        /// <summary>
        /// Sets the start date.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        public void SetStartDate(string startDate)
        {
            // ChangeDateString returns a new value that must be assigned back; the existing
            // StartDateUI is not changed in place.
            BankAcctTransReportOptions.DateRange.StartDateUI = BankAcctTransReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// Sets the finish date.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        public void SetFinishDate(string startDate)
        {
            // The parameter is named startDate but it sets the finish date.
            BankAcctTransReportOptions.DateRange.EndDateUI = BankAcctTransReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// Selects the start date at ndx.
        /// </summary>
        /// <param name="index">The index.</param>
        public void SelectStartDateAtNdx(int index)
        {
            BasicList<DateTime?> list = BankAcctTransReportOptions.DateRange.StartDatesList;
            // Index is 1-based into StartDatesList; index 1 selects list[0].
            BankAcctTransReportOptions.DateRange.StartDateUI = BankAcctTransReportOptions.DateRange.StartDateUI.ChangeDate(list[index - 1]);
        }

        /// <summary>
        /// Selects the finish date at ndx.
        /// </summary>
        /// <param name="index">The index.</param>
        public void SelectFinishDateAtNdx(int index)
        {
            BasicList<DateTime?> list = BankAcctTransReportOptions.DateRange.EndDatesList;
            BankAcctTransReportOptions.DateRange.EndDateUI = BankAcctTransReportOptions.DateRange.EndDateUI.ChangeDate(list[index - 1]);
        }

        /// <summary>
        /// Determines whether within the corrections item are.
        /// </summary>
        /// <returns>true, if the corrections item are checked</returns>
        public bool IsCorrectionsChecked()
        {
            return BankAcctTransReportOptions.ShowCorrections;
        }

        /// <summary>
        /// Determines whether [is departments checked].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is departments checked]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDepartmentsChecked()
        {
            return BankAcctTransReportOptions.ShowDepartments;
        }

        /// <summary>
        /// Determines whether [is deposit slip checked].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is deposit slip checked]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDepositSlipChecked()
        {
            return BankAcctTransReportOptions.ShowDepositSlipDetails;
        }
        /// <summary>
        /// Determines whether Select deparments button can be enabled, if Show departments check box is checked it return true
        /// otherwise returns false.
        /// </summary>
        public bool IsSelectDeparmentsEnabled()
        {
            // The select-departments button follows the Show departments check box exactly.
            return IsDepartmentsChecked();
        }

        /// <summary>
        /// Determines whether the transaction number is checked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if the transaction number is checked; otherwise, <c>false</c>.
        /// </returns>
        public bool IsTransactionNumberChecked()
        {
            // Sort values come from the general ledger options enum, shared with that report.
            return BankAcctTransReportOptions.SortBy == (short)GeneralLedgerOptionsModel.SortByOptions.TransactionNumber;
        }

        /// <summary>
        /// Determines whether the date is checked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if the date is checked; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDateChecked()
        {
            return BankAcctTransReportOptions.SortBy == (short)GeneralLedgerOptionsModel.SortByOptions.Date;
        }

        /// <summary>
        /// Determines whether showing the transaction is checked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if showing is check; otherwise, <c>false</c>.
        /// </returns>
        public bool IsShowTransactionChecked()
        {
            return BankAcctTransReportOptions.CommentType == (short)DocumentCommentListModel.Options.ShowTransaction;
        }

        /// <summary>
        /// Determines whether show the line is checked.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if it is checked; otherwise, <c>false</c>.
        /// </returns>
        public bool IsShowLineChecked()
        {
            return BankAcctTransReportOptions.CommentType == (short)DocumentCommentListModel.Options.ShowLine;
        }

        /// <summary>
        /// Determines whether [is ok enabled].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is ok enabled]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsOKEnabled()
        {
            return BankAcctTransReportOptions.EnableOKButton;
        }

        /// <summary>
        /// Checks the corrections.
        /// </summary>
        /// <returns>true, if corrections item is successfully checked</returns>
        public bool CheckCorrections()
        {
            // Each Check* call for a check box flips the current state instead of setting it true,
            // so two calls restore the original value.
            BankAcctTransReportOptions.ShowCorrections = !BankAcctTransReportOptions.ShowCorrections;
            return IsCorrectionsChecked();
        }

        /// <summary>
        /// Checks the departments.
        /// </summary>
        public bool CheckDepartments()
        {
            BankAcctTransReportOptions.ShowDepartments = !BankAcctTransReportOptions.ShowDepartments;
            return IsDepartmentsChecked();
        }

        /// <summary>
        /// Checks the deposit slip.
        /// </summary>
        public bool CheckDepositSlip()
        {
            BankAcctTransReportOptions.ShowDepositSlipDetails = !BankAcctTransReportOptions.ShowDepositSlipDetails;
            return IsDepositSlipChecked();
        }

        /// <summary>
        /// Checks the transaction number.
        /// </summary>
        public bool CheckTransactionNumber()
        {
            // Sort order and comment type are radio choices, so these calls assign a value instead
            // of toggling.
            BankAcctTransReportOptions.SortBy = (short)GeneralLedgerOptionsModel.SortByOptions.TransactionNumber;
            return IsTransactionNumberChecked();
        }

        /// <summary>
        /// Checks the date.
        /// </summary>
        public bool CheckDate()
        {
            BankAcctTransReportOptions.SortBy = (short)GeneralLedgerOptionsModel.SortByOptions.Date;
            return IsDateChecked();
        }

        /// <summary>
        /// Checks the show transaction.
        /// </summary>
        public bool CheckShowTransaction()
        {
            BankAcctTransReportOptions.CommentType = (short)DocumentCommentListModel.Options.ShowTransaction;
            return IsShowTransactionChecked();
        }

        /// <summary>
        /// Checks the show line.
        /// </summary>
        public bool CheckShowLine()
        {
            BankAcctTransReportOptions.CommentType = (short)DocumentCommentListModel.Options.ShowLine;
            return IsShowLineChecked();
        }

        /// <summary>
        /// Clicks the select button on Departments dialog.
        /// </summary>
        public SelectDepartmentsSDK ClickSelectDepartments()
        {
            if (IsDepartmentsChecked() == true)
            {
                // A departments dialog is returned only while departments are shown; otherwise the
                // caller gets null.
                return new SelectDepartmentsSDK(BankAcctTransReportOptions.SelectDepts);
            }
            return null;
        }

        /// <summary>
        /// Determines whether every accounts are selected.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if every accounts are selected; otherwise, <c>false</c>.
        /// </returns>
        public bool AreAllAccountsSelected()
        {
            return Category.AreAllSelected(BankAcctTransReportOptions.AccountCategory);
        }

        /// <summary>
        /// Determines whether any of the accounts are selected.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if an account is selected; otherwise, <c>false</c>.
        /// </returns>
        public bool AnyAccountsAreSelected()
        {
            return !Category.AreNoneSelected(BankAcctTransReportOptions.AccountCategory);
        }

        /// <summary>
        /// Clicks the select all accounts.
        /// </summary>
        public void ClickSelectAllAccounts()
        {
            Category.ClickSelectAll(BankAcctTransReportOptions.AccountCategory);
        }

        /// <summary>
        /// Determines whether the account with specified index is selected.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>
        /// 	<c>true</c> if the account with specified index is selected; otherwise, <c>false</c>.
        /// </returns>
        public bool IsAccountSelected(int index)
        {
            ListItemCollection list = BankAcctTransReportOptions.AccountCategory.CreateList();
            // The index is resolved to an ID before the null check, so an out-of-range index
            // throws even when nothing is selected.
            int id = ConvertNdxToID(list, index);
            if (BankAcctTransReportOptions.SelectedItemIdList == null)
            {
                return false;
            }

            foreach (int selectedId in BankAcctTransReportOptions.SelectedItemIdList)
            {
                // The "All" sentinel ID counts as selecting every account.
                if (selectedId == (int)ReportSelectionListId.All)
                {
                    return true;
                }

                if (selectedId == id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the selected accounts.
        /// </summary>
        /// <returns>A list of the selected accounts</returns>
        public IBasicList SelectedAccounts()
        {
            return Category.Selected(BankAcctTransReportOptions.AccountCategory);
        }

        /// <summary>
        /// Selects the account by ndx.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>true, if the index is successfully selected</returns>
        public bool SelectAccountByNdx(int index)
        {
            ListItemCollection list = BankAcctTransReportOptions.AccountCategory.CreateList();
            int id = ConvertNdxToID(list, index);
            // Selecting by index replaces the whole selection with that single account.
            BankAcctTransReportOptions.SelectedItemIdList.Clear();
            BankAcctTransReportOptions.SelectedItemIdList.Add(id);
            return IsAccountSelected(index);
        }

        /// <summary>
        /// Gets the select accounts inactive string.
        /// </summary>
        /// <value>The select accounts inactive string.</value>
        public string AccountInactiveString
        {
            get { return Category.ItemInactive(BankAcctTransReportOptions.AccountCategory); }
        }

        /// <summary>
        /// Selects the specified indexes.
        /// </summary>
        /// <param name="indexes">The indexes.</param>
        public void SelectAccounts(ArrayList indexes)
        {
            ListItemCollection list = BankAcctTransReportOptions.AccountCategory.CreateList();
            IBasicList selectedIds = new BasicList<int>();
            foreach (int i in indexes)
            {
                selectedIds.Add(ConvertNdxToID(list, i));
            }
            // Every index is converted before the old selection is cleared, so a bad index throws
            // and leaves the previous selection intact.
            BankAcctTransReportOptions.SelectedItemIdList.Clear();
            BankAcctTransReportOptions.SelectedItemIdList.AddRange(selectedIds);
        }

        /// <summary>
        /// Selects the select accounts by the display string name
        /// </summary>
        /// <param name="accountName">Name of the account.</param>
        public bool SelectAccountByName(string accountName)
        {
            ListItemCollection accountList = BankAcctTransReportOptions.AccountCategory.CreateList();
            // A second list is built for the lookup; FindItem returning null makes item.ID throw.
            // The 0-based position is turned back into a 1-based index with + 1.
            IListItem item = BankAcctTransReportOptions.AccountCategory.CreateList().FindItem(accountName);
            return SelectAccountByNdx(ConvertIDtoNdx(accountList, item.ID) + 1);
        }

        private int ConvertNdxToID(ListItemCollection list, int index)
        {
            // Converts a 1-based SDK index to the item's ID: index 1 reads ListCollection[0].
            int id = ((IListItem)list.ListCollection[index - 1]).ID;
            return id;
        }

        private int ConvertIDtoNdx(ListItemCollection list, int id)
        {
            int cnt = 0;
            foreach (IListItem tmp in list.ListCollection)
            {
                if (tmp.ID == id)
                {
                    return cnt;
                }
                cnt++;
            }
            // When the ID is absent this returns the list count, one past the last 0-based
            // position, not an error value.
            return cnt;
        }

        #endregion
   }
}
