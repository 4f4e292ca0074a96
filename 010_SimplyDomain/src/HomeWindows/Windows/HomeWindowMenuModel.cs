using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Simply.Domain.Reports.Support;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.HomeWindows.Windows
{
    /// <summary>
    /// Base menu model for the main window: each property answers whether one menu item is shown or
    /// enabled, read fresh on every access from the user's rights, modules, open windows and
    /// journals, shared mode and edition.
    /// </summary>
    public abstract class HomeWindowMenuModel : GenericModel
    {
        /// <summary>
        /// Created once per model and reused by every report and list menu property below, so they
        /// all answer through the same instance.
        /// </summary>
        private ReportSecurityUtil m_rptSecurityUtil;

        public HomeWindowMenuModel()
        {
            m_rptSecurityUtil = new ReportSecurityUtil();
        }
        #region Overridden MenuItem Visibility
        /// <summary>
        /// That is the menu option "&File > Setup User/Password"
        /// </summary>
        public string SetupUserString
        {
            get { return VersionFactoryDomain.Instance.SetupUserString; }
            // Setters throughout are empty so binding can write back without effect; the getter's
            // computed value always wins.
            set { }
        }
        /// <summary>
        /// That is the menu option "&File > Setup Wizard > Add/Edit User"
        /// </summary>
        public string SetupWizAddUserString
        {
            get { return VersionFactoryDomain.Instance.SetupWizAddUserString; }
            set { }
        }
        #endregion
        #region File Menu
        /// <summary>
        /// That is the menu option "&File > New * Company"
        /// </summary>
        public bool NewMenuItemEnabled
        {
            // New Company is blocked while any window or graph is open, so the current company is
            // not replaced under them.
            get { return !SAMisc.IsWindowOpen() && !SAMisc.IsGraphOpen(); }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Import Business Data"
        /// </summary>
        public bool ImpRecordEnabled
        {
            // Importing business data is refused in shared mode, where other users may be working
            // in the same company.
            get { return !SimplySystem.Instance.SharedMode; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Lists > E-File Reports"
        /// </summary>
        public virtual bool EFileMenuItemVisible
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Export GIFI File"
        /// </summary>
        public virtual bool ExpGIFIVisible
        {
            // Visible only when the accounting module is installed; the Entre model overrides this
            // to always be true.
            get { return User.Instance.IncludeModule(MODULES.GEN); }
            set { }
        }

        public bool ExpGIFIEnabled
        {
            // Enabled additionally requires account ledger view rights, and never when the item is
            // hidden.
            get { return ExpGIFIVisible && User.Instance.CanViewAccountLedger(); }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Import/Export > Consolidate Companies"
        /// </summary>
        public virtual bool ConsdCompEnabled
        {
            get { return User.Instance.IsFullAccess && !SimplySystem.Instance.SharedMode; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Setup Wizard"
        /// </summary>
        public virtual bool SecSetupItemVisible
        {
            get
            {
                // Shown if the user can edit the ledger of at least one installed module; the
                // account ledger check stands alone without a module test.
                return (User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanEditVendorLedger()) ||
                            (User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanEditCustomerLedger()) ||
                            (User.Instance.IncludeModule(MODULES.MEN) && User.Instance.CanEditEmployeeLedger()) ||
                            User.Instance.CanEditAccountLedger(); // Account ledger editable if any module that uses the account ledger is on
            }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Setup Wizard > Add/Edit User"
        /// </summary>
        public virtual bool SecSetupItemEnabled
        {
            // Shown by the rule above but disabled in shared mode.
            get { return !SimplySystem.Instance.SharedMode; }
            set { }
        }

        public bool LinkAcctWizardEnabled
        {
            get
            {
                // Three conditions must all hold: not an accountant's copy, at least one journal
                // pair (current and prior year) fully closed, and edit rights on some installed
                // module's journal. For example, with only the sales journal open, the general
                // journal pair is closed and the first group passes.
                return !FileVer.Instance.IsAccountantCopyDB &&
						((!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.GENERAL_JRNL) &&
						!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.PRIOR_YEAR_GEN_JRNL)) ||
						(!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.PURCHASE_JRNL) &&
						!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.PRIOR_YEAR_PURCHASE_JRNL)) ||
						(!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.PAYMENT_JRNL) &&
						!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.PRIOR_YEAR_PAYMENT_JRNL)) ||
						(!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.SALES_JRNL) &&
						!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.PRIOR_YEAR_SALES_JRNL)) ||
						(!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.RECEIPTS_JRNL) &&
						!SAHomeWindow.IsBookOpened((int)BOOKS_OPENED.PRIOR_YEAR_RECEIPTS_JRNL))) &&
						(User.Instance.IncludeModule(MODULES.GEN) && User.Instance.CanEditGeneralJournals() ||
						User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanEditPurchaseJournal() ||
						User.Instance.IncludeModule(MODULES.VEN) && User.Instance.CanEditPaymentJournal() ||
						User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanEditSalesJournal() ||
						User.Instance.IncludeModule(MODULES.CEN) && User.Instance.CanEditReceiptsJournal() ||
						User.Instance.IncludeModule(MODULES.INVENT) && User.Instance.CanEditInventoryJournals() ||
						User.Instance.IncludeModule(MODULES.MEN) && User.Instance.CanEditPayrollJournals());
            }
            set { }
        }

        public bool ModifyAcctWizardVisible
        {
            get { return User.Instance.IncludeModule(MODULES.GEN); }
            set { }
        }

        public bool ModifyAcctWizardEnabled
        {
            // Needs the accounting module, account ledger edit rights and a company that is not an
            // accountant's copy.
            get { return ModifyAcctWizardVisible && User.Instance.CanEditAccountLedger() && !FileVer.Instance.IsAccountantCopyDB; }
            set { }
        }

        public bool AddUserWizardEnabled
        {
            get { return User.Instance.IsAdmin; }
            set { }
        }

        public bool DBMEnabled
        {
            get { return User.Instance.HasAnyDBMAccess(); }
            set { }
        }

        public bool BusServiceVisible
        {
            get { return !SalesCodeVersionFactory.Instance.HideBusService; }
            set { }
        }

        #endregion

        /// <summary>
        /// That is the menu item "&File > Change Session Date"
        /// </summary>
        public bool ChangeSessionDateEnabled
        {
            get
            {
                // Needs no window open and edit rights on at least one ledger or journal; module
                // installation is not checked here.
                return !SAMisc.IsWindowOpen() &&
                     (User.Instance.CanEditAccountLedger() || User.Instance.CanEditVendorLedger() ||
                     User.Instance.CanEditCustomerLedger() || User.Instance.CanEditEmployeeLedger() ||
                     User.Instance.CanEditInventoryLedger() || User.Instance.CanEditProjectLedger() ||
                     User.Instance.CanEditGeneralJournals() || User.Instance.CanEditPurchaseJournal() ||
                     User.Instance.CanEditPaymentJournal() || User.Instance.CanEditSalesJournal() ||
                     User.Instance.CanEditReceiptsJournal() || User.Instance.CanEditPayrollJournals() ||
                     User.Instance.CanEditInventoryJournals() || User.Instance.CanEditTimeBillingJournal());
            }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > File > Clear > Data"
        /// </summary>
        public bool ClearDataEnabled
        {
            // The Clear items, Compact Database and Year-End all require full access with
            // exclusive use and no open window, since they rewrite company data.
            get { return User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen(); }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Utilities > Clear > Automatic"
        /// </summary>
        public bool ClearAutomaticEnabled
        {
            get { return User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen(); }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Utilities > Clear > Notes"
        /// </summary>
        public bool ClearNotesEnabled
        {
            get { return User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen(); }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Utilities > Clear > Financials"
        /// </summary>
        public bool ClearFinancialEnabled
        {
            get { return User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen(); }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > File > Year-End Wizard"
        /// </summary>
        public bool StartNewYearEnabled
        {
            get
            {
                // Year-End adds to the exclusive rule the need to edit at least one ledger or
                // journal, the same list as Change Session Date.
                return User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen() &&
                     (User.Instance.CanEditAccountLedger() || User.Instance.CanEditVendorLedger() ||
                     User.Instance.CanEditCustomerLedger() || User.Instance.CanEditEmployeeLedger() ||
                     User.Instance.CanEditInventoryLedger() || User.Instance.CanEditProjectLedger() ||
                     User.Instance.CanEditGeneralJournals() || User.Instance.CanEditPurchaseJournal() ||
                     User.Instance.CanEditPaymentJournal() || User.Instance.CanEditSalesJournal() ||
                     User.Instance.CanEditReceiptsJournal() || User.Instance.CanEditPayrollJournals() ||
                     User.Instance.CanEditInventoryJournals() || User.Instance.CanEditTimeBillingJournal());
            }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Maintenance > Check Integrity"
        /// </summary>
        public bool CheckIntegrityEnabled
        {
            get
            {
                // Blocked in shared mode; also needs account ledger view rights.
                return !SimplySystem.Instance.SharedMode && User.Instance.CanViewAccountLedger();
            }
            set { }
        }

        public bool AdvDBCheckVisible
        {
            // Advanced check is shown and enabled under the same sysadmin exclusive rule, so it is
            // never shown disabled.
            get { return User.Instance.IsSysadminAndExclusive(); }
            set { }
        }

        public bool AdvDBCheckEnabled
        {
            get { return AdvDBCheckVisible; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > File > Maintenance > Repair Security"
        /// </summary>
        public bool RepairSecurityEnabled
        {
            get { return User.Instance.IsSysadminAndExclusive(); }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > File > Maintenance > Compact Database"
        /// </summary>
        public bool CompactDBEnabled
        {
            get { return User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen(); }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > File > Convert to Accountant's Edition(TM)"
        /// </summary>
        public bool AcctEdVisible
        {
            get { return AccountantEdFactoryDomain.Instance.AccountantEdition; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Upgrade Data > Company Upgrade"
        /// </summary>
        public bool UpgradeCompEnabled
        {
            get
            {
                // Needs the edition to allow upgrade, a company that is not an accountant's copy,
                // sysadmin with exclusive use and no open window.
                return !FileVer.Instance.IsAccountantCopyDB && VersionFactoryDomain.Instance.UpgradeCompMenuEnabled &&
                    User.Instance.IsSysadminAndExclusive() && !SAMisc.IsWindowOpen();
            }
            set { }
        }

        /// <summary>
        /// This will access the Report Security class that will be used by the various menu item visibility and enable properties.
        /// </summary>
        public ReportSecurityUtil ReportSecurityUtil
        {
            get { return m_rptSecurityUtil; }
        }

        /// <summary>
        /// That is the menu option "&File > Save Copy..."
        /// </summary>
        public bool SaveCopyEnabled
        {
            get { return !SimplySystem.Instance.SharedMode; }
        }

        /// <summary>
        /// That is the menu option "&File > Backup..."
        /// </summary>
        public bool BackupEnabled
        {
            get { return !SimplySystem.Instance.SharedMode; }
        }
     
        /// <summary>
        /// That is the menu option "&File > Restore..."
        /// </summary>
        public bool RestoreEnabled
        {
            get
            {
                // An accountant's copy always allows Restore, skipping the access, window, graph
                // and print job checks.
                return (User.Instance.IsFullAccessAndExclusive() && !SAMisc.IsWindowOpen() && !SAMisc.IsGraphOpen() &&
                    !SAMisc.IsPrintJob()) || FileVer.Instance.IsAccountantCopyDB;
            }
        }

        /// <summary>
        /// That is the menu option "&Lists > Chart of Accounts List"
        /// </summary>
        public bool CAListVisible
        {
            // List and report items below forward to ReportSecurityUtil so the menu and the report
            // security rules stay the same.
            get { return ReportSecurityUtil.CAListVisible; }
            set {}
        }
        public bool CAListEnabled
        {
            get { return ReportSecurityUtil.CAListEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Lists > Account List"
        /// </summary>
        public virtual bool AccountListVisible
        {
            get { return ReportSecurityUtil.AccountListVisible; }
            set { }
        }
        public virtual bool AccountListEnabled
        {
            get { return ReportSecurityUtil.AccountListEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Lists > Vendor List"
        /// </summary>
        public bool VendorListVisible
        {
            get { return ReportSecurityUtil.VendorListVisible; }
            set { }
        }
        public bool VendorListEnabled
        {
            get { return ReportSecurityUtil.VendorListEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Lists > Customer List"
        /// </summary>
        public bool CustomerListVisible
        {
            get { return ReportSecurityUtil.CustomerListVisible; }
            set { }
        }
        public bool CustomerListEnabled
        {
            get { return ReportSecurityUtil.CustomerListEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Lists > Inventory List"
        /// </summary>
        public virtual bool InventListVisible
        {
            get { return ReportSecurityUtil.InventListVisible; }
            set { }
        }
        public virtual bool InventListEnabled
        {
            get { return ReportSecurityUtil.InventListEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Financials"
        /// </summary>
        public virtual bool FinancialsMenuItemVisible
        {
            get { return ReportSecurityUtil.FinancialsMenuItemVisible; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Financials > Balance Sheet"
        /// </summary>
        public bool BSMenuItemEnabled
        {
            get { return ReportSecurityUtil.BalanceSheetMenuItemEnabled; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Financials > Income Statement"
        /// </summary>
        public bool ISMenuItemEnabled
        {
            get { return ReportSecurityUtil.IncomeStatementMenuItemEnabled; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Financials > Trial Balance"
        /// </summary>
        public bool TBMenuItemEnabled
        {
            get { return ReportSecurityUtil.TrialBalanceMenuItemEnabled; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Financials > Cash Flow Projection"
        /// </summary>
        public bool CashFlowProjMenuItemEnabled
        {
            get { return ReportSecurityUtil.CashFlowProjectionMenuItemEnabled; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Financials > General Ledger"
        /// </summary>
        public bool GLMenuItemEnabled
        {
            get { return ReportSecurityUtil.GeneralLedgerMenuItemEnabled; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Financials > -"
        /// </summary>
        public virtual bool FinancialSeperatorVisible
        {
            // The separator follows its menu's visibility, so overriding FinancialsMenuItemVisible
            // also moves the separator.
            get { return FinancialsMenuItemVisible; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Lists"
        /// </summary>
        public bool ListsMenuItemVisible
        {
            get { return ReportSecurityUtil.ListsMenuItemVisible; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Lists > Cheque Log"
        /// </summary>
        public bool ChqLogEnabled
        {
            get { return ReportSecurityUtil.ChqLogEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Payables"
        /// </summary>
        public bool PayablesVisible
        {
            get { return ReportSecurityUtil.PayablesVisible; }
            set { }
        }
        /// <summary>
        /// That is the menu option "&Reports > Payables > Vendor Aged Overdue"
        /// </summary>
        public bool VendorAgedEnabled
        {
            get { return ReportSecurityUtil.VendorAgedOverdueEnabled; }
            set { }
        }
        /// <summary>
        /// That is the menu option "&Reports > Payables > Vendor Purchase History"
        /// </summary>
        public bool VendorPurchaseEnabled
        {
            get { return ReportSecurityUtil.VendorPurchaseEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Receivables"
        /// </summary>
        public bool ReceivablesVisible
        {
            get { return ReportSecurityUtil.ReceivablesVisible; }
            set { }
        }
        /// <summary>
        /// That is the menu option "&Reports > Receivables > Customer Aged Overdue"
        /// </summary>
        public bool CustAgedEnabled
        {
            get { return ReportSecurityUtil.CustAgedOverdueEnabled; }
            set { }
        }
        /// <summary>
        /// That is the menu option "&Reports > Receivables > Customer Sales"
        /// </summary>
        public bool CustSalesEnabled
        {
            get { return ReportSecurityUtil.CustSalesEnabled; }
            set { }
        }
        /// <summary>
        /// That is the menu option "&Reports > Receivables > Customer Statement"
        /// </summary>
        public bool CustStmtEnabled
        {
            get { return ReportSecurityUtil.CustStmtEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Tax"
        /// </summary>
        public bool TaxVisible
        {
            get { return ReportSecurityUtil.TaxVisible; }
            set { }
        }
        /// <summary>
        /// That is the menu option "&Reports > Tax > Sales Tax Liability"
        /// </summary>
        public bool TaxEnabled
        {
            get { return ReportSecurityUtil.TaxEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Transaction Detail"
        /// </summary>
        public bool TransDetailMenuItemVisible
        {
            get { return ReportSecurityUtil.TransDetailMenuItemVisible; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Transaction Detail > All Entries"
        /// </summary>
        public bool AllEntriesMenuItemEnabled
        {
            get { return ReportSecurityUtil.AllEntriesMenuItemEnabled; }
        }
        /// <summary>
        /// That is the menu option "&Reports > Transaction Detail > General Entries"
        /// </summary>
        public virtual bool GeneralEntriesVisible
        {
            get { return ReportSecurityUtil.GeneralEntriesVisible; }
            set { }
        }
        public virtual bool GeneralEntriesEnabled
        {
            get { return ReportSecurityUtil.GeneralEntriesEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Transaction Detail > Purchase Entries"
        /// </summary>
        public bool PurchaseEntriesVisible
        {
            get { return ReportSecurityUtil.PurchaseEntriesVisible; }
            set { }
        }
        public bool PurchaseEntriesEnabled
        {
            get { return ReportSecurityUtil.PurchaseEntriesEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Transaction Detail > Payment Entries"
        /// </summary>
        public bool PaymentEntriesVisible
        {
            get { return ReportSecurityUtil.PaymentEntriesVisible; }
            set { }
        }
        public bool PaymentEntriesEnabled
        {
            get { return ReportSecurityUtil.PaymentEntriesEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Transaction Detail > Sales Entries"
        /// </summary>
        public bool SalesEntriesVisible
        {
            get { return ReportSecurityUtil.SalesEntriesVisible; }
            set { }
        }
        public bool SalesEntriesEnabled
        {
            get { return ReportSecurityUtil.SalesEntriesEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Transaction Detail > Receipt Entries"
        /// </summary>
        public bool ReceiptEntriesVisible
        {
            get { return ReportSecurityUtil.ReceiptEntriesVisible; }
            set { }
        }
        public bool ReceiptEntriesEnabled
        {
            get { return ReportSecurityUtil.ReceiptEntriesEnabled; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Reports > Lists > -"
        /// </summary>
        public virtual bool ListSeperatorVisible
        {
            get { return ListsMenuItemVisible; }
        }

        #region Help and Found in HomeWindowsMenuModel
        public bool OpenAcctManualMenuItemVisible
        {
            get { return !SalesCodeVersionFactory.Instance.HideOpenAcctManualMenu; }
        }

        public bool OpenWorkbookMenuItemVisible
        {
            get { return !SalesCodeVersionFactory.Instance.HideOpenWorkbookMenu; }
        }

        public bool CheckUpdateMenuItemVisible
        {
            // Check for Updates appears only after a keycode is entered and when the edition does
            // not hide it.
            get { return !SalesCodeVersionFactory.Instance.HideCheckUpdateMenu && SAMisc.IsKeycodeEntered(); }
        }
        public bool CheckUpdateMenuItemEnabled
        {
            get
            {
                // Enabled only when visible and nothing can be disturbed: not shared, and no
                // window, graph or print job open.
                return CheckUpdateMenuItemVisible &&
                   !SimplySystem.Instance.SharedMode && !SAMisc.IsWindowOpen() && !SAMisc.IsGraphOpen() && !SAMisc.IsPrintJob();
            }
        }

        public bool ContactSAMenuItemVisible
        {
            get { return !SalesCodeVersionFactory.Instance.HideContactSimplyMenu; }
        }
        public bool EnterKeyCodeVisible
        {
            // The opposite of Check for Updates: shown only while no keycode has been entered.
            get { return !SalesCodeVersionFactory.Instance.HideEnterKeyCodeMenu && !SAMisc.IsKeycodeEntered(); }
        }

        public bool TakeSurveyVisible
        {
            get { return !RegisterData.NetSurveyTaken; }
        }

        public bool UpSKUVisible
        {
            // Upgrade needs a keycode, an upgradeable product and an edition that does not hide
            // it.
            get { return !SalesCodeVersionFactory.Instance.HideUpSKUMenu && !SAMisc.CannotBeUpgraded() && SAMisc.IsKeycodeEntered(); }
        }

        public virtual bool Seperator3Visible
        {
            get
            {
                // The separator shows if any item in its group shows; subclasses that hide the
                // payroll items override this as well.
                return CheckUpdateMenuItemVisible || EnterKeyCodeVisible || UpSKUVisible || UnlockPayrollVisible ||
                RenewPayrollVisible;
            }
        }
        public virtual bool UnlockPayrollVisible
        {
            // Unlock Payroll is offered only while no payroll ID is entered and none has expired.
            get { return !SalesCodeVersionFactory.Instance.HideUnlockPayroll &&
                !SAMisc.IsPayrollIDEntered() && !SAMisc.IsPayrollIDExpired(); }
        }
        public virtual bool RenewPayrollVisible
        {
            get { return !SalesCodeVersionFactory.Instance.HideUnlockPayroll && SAHomeWindow.DoRenewAutoPayrollMenuVisible(); }
        }
        public bool FutureInfoVisible
        {
            get { return CompOther.Instance.ShowFutureInfo(); }
        }
        #endregion

        #region Recent Files
        public bool RecentOpenVisible
        {
            get { return AccountantEdFactoryDomain.Instance.AccountantEdition; }
        }

        public string AboutSimplyAccounting
        {
            get { return AccountantEdFactoryDomain.Instance.ApplicationName(true, false); }
        }

        #endregion

        #region Opening Recent Files
        /// <summary>
        /// Returns false when the requested file is already open, so the caller skips reopening;
        /// the file is still re-added to the recent list and saved. Throws if fileToOpen is null.
        /// </summary>
        public static bool OpenRecentFile(string fileToOpen)
        {
            string currentFileName = SAMisc.GetFileName();
            //This is already the open file
            if (fileToOpen.Equals(currentFileName))
            {
                CompanyList mvCompanyList = new CompanyList();
                mvCompanyList.LoadFileList();
                mvCompanyList.AddFileName(currentFileName);
                mvCompanyList.SaveFileList();
                return false;
            }
            return true;
        }
        #endregion

        #region NetSupportTool
        /// <summary>
        ///To access network support utility a user must be an full access admin user (including sysadmin)
        ///and there is a keystroke (Shift+Ctrl) combination to get to this menu item. 
        /// </summary>
        public bool InvokeSupportUtil
        {
            // True only for a sysadmin with exclusive use, in an edition that allows the tool,
            // while Ctrl and Shift are both held when the property is read.
            get
            {
                //a valid Admin user
                if (!User.Instance.IsSysadminAndExclusive() || !VersionFactoryDomain.Instance.CanShowSupportUtil)
                    return false;

                //Keystrokes for Ctrl+Shift
                if (((Win32Invoke.GetKeyState((int)VirtualKeyStates.VK_CONTROL) & (int)KeyState.KeyPressed_Mask) == 0) ||
                     ((Win32Invoke.GetKeyState(((int)VirtualKeyStates.VK_SHIFT))) & (int)KeyState.KeyPressed_Mask) == 0)
                    return false;

                //Valid Admin user - with CRTL and SHIFT keys pressed, 
                //then this item should be enabled in File Menu!
                return true;
            }
        }
        #endregion
    }

}
