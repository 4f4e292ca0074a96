/*
 * Drives the general ledger report's options: fiscal year, date range, currency display, the
 * corrections and departments checkboxes, sort and comment choices, and which accounts are
 * included. The constructor installs a GeneralLedgerOptionsModel and a SelectCategorySDK. Members
 * reach the model through the GeneralLedgerReportOptions cast, while the all-selected,
 * none-selected, select-all, inactive-text and selected-list queries pass AccountCategory to that
 * category helper. The explicit account selection is held in SelectedItemIdList as item IDs.
 * Callers pass 1-based positions into a list that AccountCategory.CreateList rebuilds on each
 * call, and the private converters translate between those positions and IDs. Methods such as
 * CheckDate or SelectHomeCurrency write the model and then return the matching Is query, so the
 * caller sees the state the model ended up in.
 */
using System;
using System.Collections.Generic;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using SimplySDK.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace SimplySDK.Reports.Financial.GeneralLedger
{
    public class GeneralLedgerReportOptionsSDK : ReportOptionsSDK
    {
        /// <summary>
        /// Assigned only in the constructor; the account queries pass it AccountCategory on every
        /// call.
        /// </summary>
        private ICategorySDK m_category;

        public GeneralLedgerReportOptionsSDK()
        {
            SetReportOptionsModel(new GeneralLedgerOptionsModel());
            m_category = new SelectCategorySDK();
        }
        private ICategorySDK Category
        {
            get
            {
                return m_category;
            }
        }

        // ********************************************************************
        //                    Framework internal
        // ********************************************************************

        protected GeneralLedgerOptionsModel GeneralLedgerReportOptions
        {
            get
            {
                // Yields null when ReportOptions holds another model type, after which every
                // member below fails on access.
                return ReportOptions as GeneralLedgerOptionsModel;
            }
        }

        // ********************************************************************
        //                    inactive items
        // ********************************************************************

        public bool IncludeInactive
        {
            get
            {
                return GeneralLedgerReportOptions.IncludeInactive;
            }
            set
            {
                GeneralLedgerReportOptions.IncludeInactive = value;
                // Changing the inactive filter empties the explicit account selection, so IDs
                // picked under the previous setting are not carried over.
                GeneralLedgerReportOptions.SelectedItemIdList.Clear();
            }
        }

        // ********************************************************************
        //                    Fiscal year
        // ********************************************************************
        public bool SelectCurrentYear()
        {
            // The value 1000 is written as is, and DateRange decides whether it counts as the
            // current year, which is why the result comes from IsCurrentFiscalYearSelected rather
            // than being assumed true.
            GeneralLedgerReportOptions.DateRange.FiscalYear = 1000;
            return IsCurrentFiscalYearSelected();
        }

        public bool SelectPreviousYear()
        {
            // Same pattern with 1001; the return value reports DateRange's IsLastYear after the
            // write.
            GeneralLedgerReportOptions.DateRange.FiscalYear = 1001;
            return IsPreviousFiscalYearSelected();
        }

        public bool IsCurrentFiscalYearSelected()
        {
            return GeneralLedgerReportOptions.DateRange.IsCurrentYear;
        }

        public bool IsPreviousFiscalYearSelected()
        {
            return GeneralLedgerReportOptions.DateRange.IsLastYear;
        }

        // ********************************************************************
        //                    Show foreign
        // ********************************************************************

        public bool IsHomeCurrencySelected()
        {
            // ShowForeign is an int, so each currency choice compares it with a ShowCurrencyType
            // value cast to int; all three Is methods read false if ShowForeign holds some other
            // value.
            return GeneralLedgerReportOptions.ShowForeign == (int)ShowCurrencyType.HomeOnly;
        }

        public bool IsHomeAndForeignCurrenciesSelected()
        {
            return GeneralLedgerReportOptions.ShowForeign == (int)ShowCurrencyType.HomeAndBase;
        }

        public bool IsCurrencyOfEachSelected() 
        {
            return GeneralLedgerReportOptions.ShowForeign == (int)ShowCurrencyType.ForeignOnly;
        }

        public bool SelectHomeCurrency()
        {
            GeneralLedgerReportOptions.ShowForeign = (int)ShowCurrencyType.HomeOnly;
            return IsHomeCurrencySelected();
        }

        public bool SelectHomeAndForeignCurrencies()
        {
            GeneralLedgerReportOptions.ShowForeign = (int)ShowCurrencyType.HomeAndBase;
            return IsHomeAndForeignCurrenciesSelected();
        }

        public bool SelectCurrencyOfEach()
        {
            GeneralLedgerReportOptions.ShowForeign = (int)ShowCurrencyType.ForeignOnly;
            return IsCurrencyOfEachSelected();
        }

        public string GetShowAccountAtNdx(int index)
        {
            // Matches on item ID, not position: index 2 returns the item whose ID is 1, and an
            // index with no matching ID gives an empty string.
            foreach (IListItem glGetAccountsItem in GeneralLedgerReportOptions.CurrencyTextList.ListCollection)
            {
                if (glGetAccountsItem.ID == index - 1)
                {
                    return glGetAccountsItem.DisplayString;
                }
            }
            return "";
        }
        

        // ********************************************************************
        //                    start and finish date
        // ********************************************************************


        public string GetStartDate()
        {
            return GeneralLedgerReportOptions.DateRange.StartDateUI.DateString;
        }

        public string GetFinishDate()
        {
            return GeneralLedgerReportOptions.DateRange.EndDateUI.DateString;
        }

        public string[] GetStartDates()
        {
            // Helpers.GetDates converts the nullable date list, and array element 0 matches
            // SelectStartDateAtNdx(1).
            return Helpers.GetDates(GeneralLedgerReportOptions.DateRange.StartDatesList.ToArray());
        }

        public string[] GetFinishDates()
        {
            return Helpers.GetDates(GeneralLedgerReportOptions.DateRange.EndDatesList.ToArray());
        }

        public void SetStartDate(string startDate)
        {
            GeneralLedgerReportOptions.DateRange.StartDateUI = GeneralLedgerReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// The value, though its parameter is named startDate, is written to EndDateUI.
        /// </summary>
        public void SetFinishDate(string startDate)
        {
            GeneralLedgerReportOptions.DateRange.EndDateUI = GeneralLedgerReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
        }

        public void SelectStartDateAtNdx(int index)
        {
            BasicList<DateTime?> list = GeneralLedgerReportOptions.DateRange.StartDatesList;
            // Positions are 1-based, so index 1 takes list[0].
            GeneralLedgerReportOptions.DateRange.StartDateUI = GeneralLedgerReportOptions.DateRange.StartDateUI.ChangeDate(list[index - 1]);
        }

        public void SelectFinishDateAtNdx(int index)
        {
            BasicList<DateTime?> list = GeneralLedgerReportOptions.DateRange.EndDatesList;
            GeneralLedgerReportOptions.DateRange.EndDateUI = GeneralLedgerReportOptions.DateRange.EndDateUI.ChangeDate(list[index - 1]);

        }

        public bool IsCorrectionsChecked()
        {
            return GeneralLedgerReportOptions.ShowCorrections;
        }

        public bool IsDepartmentsChecked()
        {
            return GeneralLedgerReportOptions.ShowDepartments;
        }

        public bool IsSelectDeparmentsEnabled()
        {
            // The department picker is enabled exactly when the departments option is checked,
            // which is the same test ClickSelectDepartments uses as its guard.
            return (IsDepartmentsChecked());
        }

        // ********************************************************************
        //                    Show transaction detail
        // ********************************************************************
        public bool IsTransactionNumberChecked()
        {
            // SortBy is a short, so each sort choice compares it against a GLSortByType value cast
            // to short; CommentType is compared the same way with GLCommentType below.
            return GeneralLedgerReportOptions.SortBy == (short)GLSortByType.TransactionNumber;
        }

        public bool IsDateChecked()
        {
            return GeneralLedgerReportOptions.SortBy == (short)GLSortByType.Date;
        }

       
        public bool IsShowTransactionChecked()
        {
            return GeneralLedgerReportOptions.CommentType == (short)GLCommentType.Transaction;
        }

        public bool IsShowLineChecked()
        {
            return GeneralLedgerReportOptions.CommentType == (short)GLCommentType.Line;
        }

        // ********************************************************************
        //                    OK button status
        // ********************************************************************

        public bool IsOKEnabled()
        {
            return GeneralLedgerReportOptions.EnableOKButton;
        }
        // ********************************************************************
        //                    check items
        // ********************************************************************

        public bool CheckCorrections()
        {
            // Toggles rather than sets, so two calls restore the original value; the return value
            // is the state after the flip.
            GeneralLedgerReportOptions.ShowCorrections = !GeneralLedgerReportOptions.ShowCorrections;
            return IsCorrectionsChecked() ;
        }

        public bool CheckDepartments()
        {
            GeneralLedgerReportOptions.ShowDepartments = !GeneralLedgerReportOptions.ShowDepartments;
            return IsDepartmentsChecked();
        }

        public bool CheckTransactionNumber()
        {
            // Unlike the corrections and departments toggles, sort and comment choices are set
            // outright, so repeating a call keeps the same choice.
            GeneralLedgerReportOptions.SortBy = (short)GLSortByType.TransactionNumber;
            return IsTransactionNumberChecked();
     }

        public bool CheckDate()
        {
            GeneralLedgerReportOptions.SortBy = (short)GLSortByType.Date;
            return IsDateChecked();
        }

        public bool CheckShowTransaction()
        {
            GeneralLedgerReportOptions.CommentType = (short)GLCommentType.Transaction; ;
            return IsShowTransactionChecked();
        }

        public bool CheckShowLine()
        {
            GeneralLedgerReportOptions.CommentType = (short)GLCommentType.Line;
            return IsShowLineChecked();
        }

        public SelectDepartmentsSDK ClickSelectDepartments()
        {
            if (IsDepartmentsChecked())
            {
                // Builds a new SelectDepartmentsSDK around the model's SelectDepts on each call;
                // when departments are unchecked the caller gets null and must check for it.
                return new SelectDepartmentsSDK(GeneralLedgerReportOptions.SelectDepts);
            }
            return null;
        }


       // ********************************************************************
        //                    account handling
        // ********************************************************************

        public bool AreAllAccountsSelected()
        {
            return Category.AreAllSelected(GeneralLedgerReportOptions.AccountCategory);
        }

        public bool AnyAccountsAreSelected()
        {
            // True when at least one account is selected, found by negating the category helper's
            // none-selected test.
            return !Category.AreNoneSelected(GeneralLedgerReportOptions.AccountCategory);
        }

        public void ClickSelectAllAccounts()
        {
            Category.ClickSelectAll(GeneralLedgerReportOptions.AccountCategory);
        }

        public string AccountInactiveString
        {
            get
            {
                return Category.ItemInactive(GeneralLedgerReportOptions.AccountCategory);
            }
        }

        public IBasicList SelectedAccounts()
        {
            return Category.Selected(GeneralLedgerReportOptions.AccountCategory);
        }

        public void SelectAccounts(System.Collections.ArrayList indexes)
        {
            // A fresh list is built from AccountCategory on each call, so positions refer to the
            // list as it stands now.
            ListItemCollection list = GeneralLedgerReportOptions.AccountCategory.CreateList();
             IBasicList convertedIDItems = new BasicList<int>();
            // Every 1-based index is converted to an ID before the existing selection is touched,
            // so SelectedItemIdList is cleared and refilled only after all conversions have
            // finished.
            foreach (int index in indexes)
            {
                convertedIDItems.Add(ConvertNdxToID(list, index));
            }

            GeneralLedgerReportOptions.SelectedItemIdList.Clear();
            GeneralLedgerReportOptions.SelectedItemIdList.AddRange(convertedIDItems);
        }

        public bool IsAccountSelected(int index)
        {
            ListItemCollection list = GeneralLedgerReportOptions.AccountCategory.CreateList();
            int id = ConvertNdxToID(list, index);
            // A null list means nothing is selected; the index has already been converted to an ID
            // before this check runs.
            if (GeneralLedgerReportOptions.SelectedItemIdList == null)
            {
                return false;
            }
             foreach (int test in GeneralLedgerReportOptions.SelectedItemIdList)
            {
                // An entry equal to SpecialRecordsType.All marks every account as selected, so any
                // index returns true while that entry is present.
                if (test == (int)SpecialRecordsType.All)
                {
                    return true;
                }
                if (test == id)
                {
                    return true;
                }
            }
            return false;
        }

        public bool SelectAccountByNdx(int index)
        {
            ListItemCollection list = GeneralLedgerReportOptions.AccountCategory.CreateList();
            int id = ConvertNdxToID(list, index);
            // Replaces the whole selection with this single ID, then reads it back through
            // IsAccountSelected.
            GeneralLedgerReportOptions.SelectedItemIdList.Clear();
            GeneralLedgerReportOptions.SelectedItemIdList.Add(id);
            return IsAccountSelected(index);
        }

        public bool SelectAccountByName(string accountName)
        {
            ListItemCollection list = GeneralLedgerReportOptions.AccountCategory.CreateList();
            // FindItem runs on a second, freshly built list, and only the item's ID links it back
            // to list.
            IListItem item = GeneralLedgerReportOptions.AccountCategory.CreateList().FindItem(accountName);
            // ConvertIDtoNdx gives a 0-based position while SelectAccountByNdx expects a 1-based
            // one, hence the +1: an account third in the list has position 2 and is selected with
            // index 3.
            return SelectAccountByNdx(ConvertIDtoNdx(list, item.ID)+1);


        }
        /// <summary>
        /// Maps a 1-based position to that item's ID: index 1 reads ListCollection[0].
        /// </summary>
        private int ConvertNdxToID(ListItemCollection list, int index)
        {
            int id = ((IListItem)list.ListCollection[index - 1]).ID;
            return id;
            
        }

        
        /// <summary>
        /// Returns the 0-based position of the first item with the given ID; when no item matches,
        /// the loop ends with ndx equal to the item count, for example 4 for a four-item list.
        /// </summary>
        private int ConvertIDtoNdx(ListItemCollection list, int id)
        {
            int ndx = 0;
            foreach (IListItem item in list.ListCollection)
            {


                if (item.ID == id)
                {
                    return ndx;
                }
                ndx++;
            }
            return ndx;
        } 
    }
}
