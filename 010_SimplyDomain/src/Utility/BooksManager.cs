using System;
using System.Collections.Generic;
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// This is a singleton class to keep track of all Simply books which are opened
    /// by users in a given session.
    /// </summary>
    public class BooksManager
    {
        #region Constants
        /// <summary> This is the number of simply books that we have.
		///  Used to determine if a book is already in use.
		/// </summary>
        public const int NUMBEROFBOOKS = 18;
        #endregion Constants

        #region Variables
        /// <summary>
        /// A static instance of the Application manager
        /// </summary>
        private static BooksManager m_instance;

        /// <summary>
        /// At most one model per book. The key marks the book as open and the value is the model
        /// showing it.
        /// </summary>
        private Dictionary<SIMPLY_BOOK_ID, GenericModel> m_list;
        #endregion Variables

        #region Properties
        /// <summary>
        /// This is a static get only property.  It will allow access to
        /// the Manager without having to create an instance of one.
        /// </summary>
        public static BooksManager Instance
        {
            get
            {
                // This stays null until SetSingletonInstance is called, and it is null again after
                // ClearSingleton.
                return m_instance;
            }
        }

        /// <summary>
        /// This is a static method which will clear the m_instance field.
        /// </summary>
        public static void ClearSingleton()
        {
            m_instance = null;
        }

        /// <summary>
        /// This is a static method which will set the m_instance to a new
        /// instance of a descendant of this class.
        /// </summary>
        /// <param name="manager">The BooksManager</param>
        public static void SetSingletonInstance( BooksManager manager )
        {
            // Lets a subclass replace the manager, since the check and CanOpen members are
            // virtual.
            m_instance = manager;
        }
        #endregion Properties

        #region Constructors
        /// <summary>Constructor for the BooksManager class.</summary>
        public BooksManager()
        {
            m_list = new Dictionary<SIMPLY_BOOK_ID, GenericModel>();
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// return the books list.
        /// </summary>
        public Dictionary<SIMPLY_BOOK_ID, GenericModel> BooksList
        {
            get { return m_list; }
        }

        /// <summary>
        /// Adds a simply book to the list of books opened by users. If the book is
        /// already opened in the current sessions, then it does nothing.
        /// </summary>
        /// <param name="book">A given Simply book</param>
        public void RegisterSimplyBook(SIMPLY_BOOK_ID book, GenericModel model)
        {
            // A repeated registration keeps the first model and ignores the new one, so
            // Dictionary.Add never throws on a duplicate key.
            if (!IsSimplyBookOpened(book))
            {
                m_list.Add(book, model);
            }
        }

        /// <summary>
        /// Removes the simply book from the list of books opened.
        /// </summary>
        /// <param name="book">A given Simply book</param>
        public void UnregisterSimplyBook(SIMPLY_BOOK_ID book)
        {
            // Removing a book that is not registered does nothing.
            m_list.Remove(book);
        }

        /// <summary>
        /// Verifies if the given book is already opened by the same session. 
        /// </summary>
        /// <param name="book">A Simply book if found, then return true, otherwise,
        /// return false.</param>
        /// <returns>True if the book is opened, otherwise return false.</returns>
        public bool IsSimplyBookOpened(SIMPLY_BOOK_ID book)
        {
            return m_list.ContainsKey(book);
        }


        /// <summary>
        /// True when any book other than the general ledger is open. An empty list, or the general
        /// ledger alone, gives false.
        /// </summary>
        public bool IsAnyLedgerOrJournalOpen()
        {
            if (m_list.Count == 0)
                return false;

            //the account ledger alone does not count
            if ( m_list.ContainsKey(SIMPLY_BOOK_ID.GENERAL_LEDGER) && m_list.Count == 1 )
                 return false;

            
            return true;
        }

        public virtual bool IsAccountLedgerOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.GENERAL_LEDGER))
                return true;

            return false;
        }

        public virtual bool IsVendorLedgerOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.ACCOUNTS_PAYABLE_LEDGER))
                return true;

            return false;
        }

        public virtual bool IsCustomerLedgerOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.ACCOUNTS_RECEIVABLE_LEDGER))
                return true;

            return false;
        }

        public virtual bool IsEmployeeLedgerOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.PAROLL_LEDGER))
                return true;

            return false;
        }

        public virtual bool IsInventoryLedgerOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.INVENTORY_LEDGER))
                return true;

            return false;
        }

        /// <summary>
        /// True only when the inventory ledger window is open, shows this part's record, and has
        /// unsaved changes. An unknown part code gives false.
        /// </summary>
        public bool IsInventoryLedgerOpenAndDirty(string partCode)
        {
            if (!IsInventoryLedgerOpen())
                return false;

            ListRec listRec = InventListRecMgr.Instance.LedgerRecordExisting(partCode);
            if (listRec == null) return false;

            // The cast is null if the registered inventory model is not a LedgerModel, and the
            // next line would then throw.
            Ledgers.LedgerModel ledgerModel = m_list[SIMPLY_BOOK_ID.INVENTORY_LEDGER] as Ledgers.LedgerModel;
            return ((ledgerModel.Ledger.ID == listRec.ID) && (m_list[SIMPLY_BOOK_ID.INVENTORY_LEDGER].IsDirty));
        }

        /// <summary>
        /// The project ledger is registered under the PROJECT_JOURNAL key.
        /// </summary>
        public virtual bool IsProjectLedgerOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.PROJECT_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsGeneralJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.GENERAL_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsBankRecJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.BANK_REC_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsPurchasesJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.PURCHASES_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsPaymentsJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.PAYMENTS_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsSalesJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.SALES_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsReceiptsJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.RECEIPTS_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsPayrollJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.PAYROLL_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsAutoPayrollJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.PROCESS_PAYROLL_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsAdjustmentsJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.ADJUSTMENTS_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsItemAssemblyJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.ITEM_ASSEMBLY_JOURNAL))
                return true;

            return false;
        }

        public virtual bool IsTimeBillingJournalOpen()
        {
            if (m_list.ContainsKey(SIMPLY_BOOK_ID.TIMEBILLING_JOURNAL))
                return true;

            return false;
        }

        /// <summary>
        /// Determines if the current user can open the account ledger
        /// for edit or view mode
        /// </summary>
        /// <returns>True if the user can add, subtract, or view records in
        /// the account ledger</returns>
        public virtual bool CanOpenAccountLedger()
        {
            // Allow the user to edit it
            if (User.Instance.CanEditAccountLedger() == true
                || User.Instance.CanViewAccountLedger() == true)
                return true;

            // Open the account ledger for view only
            if (User.Instance.CanEditAccountLedger() == false
                && User.Instance.CanViewAccountLedger() == true)
            {
                this.AlertNoModifyAccess(SIMPLY_BOOK_ID.GENERAL_LEDGER);
            }
            else
            {
                this.AlertNoAccess(SIMPLY_BOOK_ID.GENERAL_LEDGER);
            }

            return false;
        }

        /// <summary>
        /// Determines if the current user can open the vendor ledger
        /// for edit or view mode
        /// </summary>
        /// <returns>True if the user can add, subtract, or view records in
        /// the vendor ledger</returns>
        public virtual bool CanOpenVendorLedger()
        {
            // Allow the user to edit it
            if (User.Instance.CanEditVendorLedger() == true
                || User.Instance.CanViewVendorLedger() == true)
                return true;

            // Open the account ledger for view only
            if (User.Instance.CanEditVendorLedger() == false
                && User.Instance.CanViewVendorLedger() == true)
            {
                this.AlertNoModifyAccess(SIMPLY_BOOK_ID.ACCOUNTS_PAYABLE_LEDGER);
            }
            else
            {
                this.AlertNoAccess(SIMPLY_BOOK_ID.ACCOUNTS_PAYABLE_LEDGER);
            }

            return false;
        }

        /// <summary>
        /// Determines if the current user can open the customer ledger
        /// for edit or view mode
        /// </summary>
        /// <returns>True if the user can add, subtract, or view records in
        /// the customer ledger</returns>
        public virtual bool CanOpenCustomerLedger()
        {
            // Allow the user to edit it
            if (User.Instance.CanEditCustomerLedger() == true
                || User.Instance.CanViewCustomerLedger() == true)
                return true;

            // Open the account ledger for view only
            if (User.Instance.CanEditCustomerLedger() == false
                && User.Instance.CanViewCustomerLedger() == true)
            {
                this.AlertNoModifyAccess(SIMPLY_BOOK_ID.ACCOUNTS_RECEIVABLE_LEDGER);
            }
            else
            {
                this.AlertNoAccess(SIMPLY_BOOK_ID.ACCOUNTS_RECEIVABLE_LEDGER);
            }

            return false;
        }

        /// <summary>
        /// Determines if the current user can open the employee ledger
        /// for edit or view mode
        /// </summary>
        /// <returns>True if the user can add, subtract, or view records in
        /// the employee ledger</returns>
        public virtual bool CanOpenEmployeeLedger()
        {
            // Allow the user to edit it
            if (User.Instance.CanEditEmployeeLedger() == true
                || User.Instance.CanViewEmployeeLedger() == true)
                return true;

            // Open the account ledger for view only
            if (User.Instance.CanEditEmployeeLedger() == false
                && User.Instance.CanViewEmployeeLedger() == true)
            {
                this.AlertNoModifyAccess(SIMPLY_BOOK_ID.PAROLL_LEDGER);
            }
            else
            {
                this.AlertNoAccess(SIMPLY_BOOK_ID.PAROLL_LEDGER);
            }

            return false;
        }

        /// <summary>
        /// Determines if the current user can open the inventory ledger
        /// for edit or view mode
        /// </summary>
        /// <returns>True if the user can add, subtract, or view records in
        /// the inventory ledger</returns>
        public virtual bool CanOpenInventoryLedger()
        {
            // Allow the user to edit it
            if (User.Instance.CanEditInventoryLedger() == true
                || User.Instance.CanViewInventoryLedger() == true)
                return true;

            // Open the account ledger for view only
            if (User.Instance.CanEditInventoryLedger() == false
                && User.Instance.CanViewInventoryLedger() == true)
            {
                this.AlertNoModifyAccess(SIMPLY_BOOK_ID.INVENTORY_LEDGER);
            }
            else
            {
                this.AlertNoAccess(SIMPLY_BOOK_ID.INVENTORY_LEDGER);
            }

            return false;
        }

        /// <summary>
        /// Determines if the current user can open the project ledger
        /// for edit or view mode
        /// </summary>
        /// <returns>True if the user can add, subtract, or view records in
        /// the project ledger</returns>
        public virtual bool CanOpenProjectLedger()
        {
            // Allow the user to edit it
            if (User.Instance.CanEditProjectLedger() == true
                || User.Instance.CanViewProjectLedger() == true)
                return true;

            // Open the account ledger for view only
            if (User.Instance.CanEditProjectLedger() == false
                && User.Instance.CanViewProjectLedger() == true)
            {
                this.AlertNoModifyAccess(SIMPLY_BOOK_ID.PROJECT_JOURNAL);
            }
            else
            {
                this.AlertNoAccess(SIMPLY_BOOK_ID.PROJECT_JOURNAL);
            }

            return false;
        }

        /// <summary>
        /// Determines if the current user can open the general journal
        /// for add mode
        /// </summary>
        /// <returns>True if the user can add or view records in
        /// the general journal</returns>
        public virtual bool CanOpenGeneralJournal()
        {
            // Allow the user to edit it
            if (User.Instance.CanEditGeneralJournals() == true
                || User.Instance.CanViewGeneralJournals() == true)
                return true;

            // The user does not have access to edit, they cannot
            // open the general journal
            this.AlertNoAccess(SIMPLY_BOOK_ID.GENERAL_JOURNAL);

            return false;
        }

        /// <summary>
        /// Determines if the current user can open the purchase journal
        /// for edit mode
        /// </summary>
        /// <returns>True if the user can edit or view records in
        /// the purchase journal</returns>
        public virtual bool CanOpenPurchaseJournal()
        {
            // View-only users can open the journal only when invoice lookup is enabled. Otherwise
            // they need edit rights.
            if (User.Instance.CanEditPurchaseJournal() == true ||
                (User.Instance.CanViewPurchaseJournal() == true
                 && CompOther.Instance.EnableInvoiceLookup))
            {
                // In shared mode the linked accounts are reloaded and locked before they are
                // checked, so the check sees current values.
                if (SimplySystem.Instance.SharedMode == true)
                {
                    Sage.Simply.Domain.Entities.LinkedAccounts.Instance.ReloadAndLock();
                }

                // Cash accounting needs no payables account, but the bank account linked to
                // payables must always be valid.
                if ((CompOther.Instance.IsCashAccounting
                     || Sage.Simply.Domain.Entities.LinkedAccounts.Instance.AccountPayable.IsValid() == true)
                    && Sage.Simply.Domain.Entities.LinkedAccounts.Instance.BankLinkedPayable.IsValid() == true)
                    return true;

                // This is a very unusual condition, it probably wouldn't
                // have made it through the privacy setup screen without
                // meeting these criteria.
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(
                    SimplyMessageId.ALRT_INSUF_INFO,
                    SimplyLanguage.Instance.GetString("Alert", "ALRTNOINTEG"),
                    SimpleHelpTopic.INTEGRITY_REQUIREMENTS));
            }
            else
            {
                // The user does not have access to edit, they cannot
                // open the general journal
                this.AlertNoAccess(SIMPLY_BOOK_ID.PURCHASES_JOURNAL);
            }

            return false;
        }

        /// <summary>
        /// Determines if the current user can open the sales journal
        /// for edit mode
        /// </summary>
        /// <returns>True if the user can edit or view records in
        /// the sales journal</returns>
        public virtual bool CanOpenSalesJournal()
        {
            // Same rule as purchases: view-only users can open it only when invoice lookup is
            // enabled.
            if (User.Instance.CanEditSalesJournal() == true ||
                (User.Instance.CanViewSalesJournal() == true
                 && CompOther.Instance.EnableInvoiceLookup))
            {
                if (SimplySystem.Instance.SharedMode == true)
                {
                    Sage.Simply.Domain.Entities.LinkedAccounts.Instance.ReloadAndLock();
                }

                // Cash accounting needs no receivables account, but the bank account linked to
                // receivables must always be valid.
                if ((CompOther.Instance.IsCashAccounting
                     || Sage.Simply.Domain.Entities.LinkedAccounts.Instance.AccountReceivable.IsValid() == true)
                    && Sage.Simply.Domain.Entities.LinkedAccounts.Instance.BankLinkedReceivable.IsValid() == true)
                    return true;

                // This is a very unusual condition, it probably wouldn't
                // have made it through the privacy setup screen without
                // meeting these criteria.
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(
                    SimplyMessageId.ALRT_INSUF_INFO,
                    SimplyLanguage.Instance.GetString("Alert", "ALRTNOINTEG"),
                    SimpleHelpTopic.INTEGRITY_REQUIREMENTS));
            }
            else
            {
                // The user does not have access to edit, they cannot
                // open the general journal
                this.AlertNoAccess(SIMPLY_BOOK_ID.SALES_JOURNAL);
            }
            return false;
        }

        /// <summary>
        /// Shows a message dialog informing the current user that they 
        /// do not have access to add, edit, or view records in the 
        /// specified Simply book id
        /// </summary>
        /// <param name="bookId">A given Simply book</param>
        public void AlertNoAccess(SIMPLY_BOOK_ID bookId)
        {
            String strMessage = SimplyLanguage.Instance.GetString("Ledger", "NOOPLED");
            String strName = "";

            switch (bookId)
            {
                case SIMPLY_BOOK_ID.GENERAL_LEDGER:
                    strName = SimplyLanguage.Instance.GetString("Ledger", "GLNAME");
                    break;

                case SIMPLY_BOOK_ID.ACCOUNTS_PAYABLE_LEDGER:
                    strName = SimplyLanguage.Instance.GetString("Ledger", "VLNAME");
                    break;

                case SIMPLY_BOOK_ID.ACCOUNTS_RECEIVABLE_LEDGER:
                    strName = SimplyLanguage.Instance.GetString("Ledger", "CLNAME");
                    break;

                case SIMPLY_BOOK_ID.PAROLL_LEDGER:
                    strName = SimplyLanguage.Instance.GetString("Ledger", "MLNAME");
                    break;

                case SIMPLY_BOOK_ID.INVENTORY_LEDGER:
                    strName = SimplyLanguage.Instance.GetString("Ledger", "ILNAME");
                    break;

                case SIMPLY_BOOK_ID.PROJECT_JOURNAL:
                    // The project ledger title has a placeholder that is filled with the company's
                    // project name in the current language.
                    strName = SimplyLanguage.Instance.GetString("Ledger", "JLNAME");
                    strName = string.Format(strName,
                        Sage.Simply.Domain.Entities.CompNames.Instance.GetByLanguage(
                        Utility.SimplyLanguage.Instance).ProjectName);
                    break;

                case SIMPLY_BOOK_ID.GENERAL_JOURNAL:
                    // Accounting terms and plain terms give different names for the general
                    // journal.
                    if (Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms)
                        strName = SimplyLanguage.Instance.GetString("Bookrep", "ILNAME");
                    else
                        strName = SimplyLanguage.Instance.GetString("Lingo", "TERM_N_GNJ_OPT");
                    break;

                case SIMPLY_BOOK_ID.MY_TEMP_TABLE:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "GENJOUR");
                    break;

                case SIMPLY_BOOK_ID.BANK_REC_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "BANKRECJOUR");
                    break;

                case SIMPLY_BOOK_ID.PURCHASES_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "PURJOUR");
                    break;

                case SIMPLY_BOOK_ID.PAYMENTS_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "PAYJOUR");
                    break;

                case SIMPLY_BOOK_ID.SALES_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "SALEJOUR");
                    break;

                case SIMPLY_BOOK_ID.RECEIPTS_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "RECJOUR");
                    break;

                case SIMPLY_BOOK_ID.PAYROLL_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "EMPJOUR");
                    break;

                case SIMPLY_BOOK_ID.PROCESS_PAYROLL_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "AUTOPRJOUR");
                    break;

                case SIMPLY_BOOK_ID.ITEM_ASSEMBLY_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "TRANJOUR");
                    break;

                case SIMPLY_BOOK_ID.ADJUSTMENTS_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "ADJJOUR");
                    break;

                case SIMPLY_BOOK_ID.TIMEBILLING_JOURNAL:
                    strName = SimplyLanguage.Instance.GetString("Bookrep", "TMJOUR");
                    break;

                default:
                    return;
            }
            // The base message holds a placeholder for the book name.
            strMessage = String.Format(strMessage, strName);
            SimplySystem.Instance.AlertInstance.StopAlert(
                new SimplyMessage(
                    SimplyMessageId.ALRT_ERR_GEN,
                    strMessage,
                    SimpleHelpTopic.UPDATE_TRANS_ERR));
        }

        /// <summary>
        /// Shows a message dialog informing the current user that they 
        /// have restricted access to edit and view records in the 
        /// specified Simply book id based on settings set in admin privacy
        /// </summary>
        /// <param name="bookId">A given Simply book</param>
        public void AlertNoModifyAccess(SIMPLY_BOOK_ID bookId)
        {
            String strMessage = SimplyLanguage.Instance.GetString("Ledgwind", "LEDGNOACCESS");
            String strName = "";

            switch (bookId)
            {
                case SIMPLY_BOOK_ID.GENERAL_LEDGER:
                    strName = Simply.Domain.VersionFactoryDomain.Instance.AccountLedgerName;
                    break;

                case SIMPLY_BOOK_ID.ACCOUNTS_PAYABLE_LEDGER:
                    // Ledger names follow the user's choice of accounting or plain terms.
                    strName = SimplyLanguage.Instance.GetString("Lingo", (Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms)
                                                                    ? "TERM_A_VL"
                                                                    : "TERM_N_VL");
                    break;

                case SIMPLY_BOOK_ID.ACCOUNTS_RECEIVABLE_LEDGER:
                    strName = SimplyLanguage.Instance.GetString("Lingo", (Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms)
                                                                    ? "TERM_A_CL"
                                                                    : "TERM_N_CL");
                    break;

                case SIMPLY_BOOK_ID.PAROLL_LEDGER:
                    strName = SimplyLanguage.Instance.GetString("Lingo", (Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms)
                                                                    ? "TERM_A_ML"
                                                                    : "TERM_N_ML");
                    break;

                case SIMPLY_BOOK_ID.INVENTORY_LEDGER:
                    strName = SimplyLanguage.Instance.GetString("Lingo", (Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms)
                                                                    ? "TERM_A_IL"
                                                                    : "TERM_N_IL");
                    break;

                case SIMPLY_BOOK_ID.PROJECT_JOURNAL:
                    strName = Sage.Simply.Domain.Entities.CompNames.Instance.GetByLanguage(
                        Utility.SimplyLanguage.Instance).ProjectName;
                    break;

                default:
                    return;
            }
            strMessage = String.Format(strMessage, strName);
            SimplySystem.Instance.AlertInstance.StopAlert(
                new SimplyMessage(
                    SimplyMessageId.ALRT_ERR_GEN,
                    strMessage,
                    SimpleHelpTopic.UPDATE_TRANS_ERR));
        }
        #endregion Methods
    }
}
