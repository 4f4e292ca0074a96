/*
 * Base for drill-down targets of a report. It carries the column IDs a drill applies to, the ID to
 * drill to, and a status string from subclasses. Three protected helpers check report, journal or
 * ledger permission for a book. When permission is missing, each helper builds a localized message
 * naming the book, shows a stop alert and returns false. Books with no case in a helper's switch
 * leave canView true, so they pass without an alert.
 */
namespace Simply.Framework.Domain.Reports
{
    using Simply.Domain.Utility;
    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class DrillDownInfo
    {
        /// <summary>
        /// Created empty in the constructor and exposed by reference through ColumnIDs, so callers
        /// fill it directly.
        /// </summary>
        private List<int> m_columnIDs;
        private int m_id;

        public DrillDownInfo()
        {
            this.m_columnIDs = new List<int>();
        }

        /// <summary>
        /// Default permits the drill; overrides can combine the protected check helpers below.
        /// </summary>
        public virtual bool CanAccess()
        {
            return true;
        }

        /// <summary>
        /// The two shorter overloads default bForJE and bLedger to false, so they check the
        /// journal-report permission with the plain report message.
        /// </summary>
        protected bool CheckReportAccess(SIMPLY_BOOK_ID nBook)
        {
            return this.CheckReportAccess(nBook, false, false);
        }

        protected bool CheckReportAccess(SIMPLY_BOOK_ID nBook, bool bForJE)
        {
            return this.CheckReportAccess(nBook, bForJE, false);
        }

        /// <summary>
        /// For each book this picks a permission check plus the resource file and key that name the
        /// book in the alert text. Most books start with the "Alert" file.
        /// </summary>
        protected bool CheckReportAccess(SIMPLY_BOOK_ID nBook, bool bForJE, bool bLedger)
        {
            string strID = "";
            string strFile = "Alert";
            bool canView = true;
            TerminologyBridge bridge = TerminologyBridge.Create();
            switch (nBook)
            {
                case SIMPLY_BOOK_ID.GENERAL_ACCT:
                    // For the ledger-capable books, bLedger chooses between the ledger report
                    // permission and the journal report permission.
                    canView = bLedger ? VersionFactoryDomainData.Instance.CanReportGeneralLedger() : VersionFactoryDomainData.Instance.CanReportGeneralJournal();
                    strID = "ALRTACCT";
                    break;
                case SIMPLY_BOOK_ID.ACCT_PAY:
                    canView = bLedger ? User.Instance.CanReportVendorLedger() : User.Instance.CanReportPurchaseJournal();
                    strID = "ALRTVEND";
                    break;
                case SIMPLY_BOOK_ID.ACCT_RECEIV:
                    canView = bLedger ? User.Instance.CanReportCustomerLedger() : User.Instance.CanReportSalesJournal();
                    strID = "ALRTCUST";
                    break;
                case SIMPLY_BOOK_ID.PAYROLL:
                    canView = bLedger ? User.Instance.CanReportEmployeeLedger() : User.Instance.CanReportPayrollJournals();
                    strID = "ALRTEMP";
                    break;
                case SIMPLY_BOOK_ID.INVENTORY:
                    canView = bLedger ? User.Instance.CanReportInventoryLedger() : User.Instance.CanReportInventoryJournals();
                    // The inventory and time billing books take their label from the "Compwind"
                    // file instead of "Alert".
                    strID = "COMPINVM";
                    strFile = "Compwind";
                    break;
                case SIMPLY_BOOK_ID.PROJECT:
                    // The project case ignores bLedger. Its file and key stay empty because the
                    // label later comes from the company's project name.
                    canView = User.Instance.CanReportProjectLedger();
                    strID = "";
                    strFile = "";
                    break;
                case SIMPLY_BOOK_ID.TIME_BILLING:
                    canView = User.Instance.CanReportTimeBillingJournal();
                    strID = "COMPTIMM";
                    strFile = "Compwind";
                    break;
                case SIMPLY_BOOK_ID.BAT_GEN:
                    // The BAT_ books take label keys from the "Lingo" file. Most keys come from
                    // TerminologyBridge; inventory stock adjustment asks VersionFactoryFramework.
                    canView = VersionFactoryDomainData.Instance.CanReportGeneralJournal();
                    strID = bridge.GeneralJournalDrillDownStrId;
                    strFile = "Lingo";
                    break;
                case SIMPLY_BOOK_ID.BAT_RECONCILE:
                    canView = VersionFactoryDomainData.Instance.CanReportAccountReconciliation();
                    strID = bridge.BankRecDrillDownStrId;
                    strFile = "Lingo";
                    break;
                case SIMPLY_BOOK_ID.BAT_DEPOSIT:
                    canView = VersionFactoryDomainData.Instance.CanReportDepositSlip();
                    strID = bridge.DepositSlipDrillDownStrId;
                    strFile = "Lingo";
                    break;
                case SIMPLY_BOOK_ID.BAT_PURCHASE:
                    canView = User.Instance.CanReportPurchaseJournal();
                    strID = bridge.PurchaseDrillDownStrId;
                    strFile = "Lingo";
                    break;
                case SIMPLY_BOOK_ID.BAT_VEND_PAY:
                    canView = User.Instance.CanReportPaymentJournal();
                    strID = bridge.PaymentDrillDownStrId;
                    strFile = "Lingo";
                    break;
                case SIMPLY_BOOK_ID.BAT_SALES:
                    canView = User.Instance.CanReportSalesJournal();
                    strID = bridge.SalesDrillDownStrId;
                    strFile = "Lingo";
                    break;
                case SIMPLY_BOOK_ID.BAT_CUST_REC:
                    canView = User.Instance.CanReportReceiptsJournal();
                    strID = bridge.ReceiptDrillDownStrId;
                    strFile = "Lingo";
                    break;
                case SIMPLY_BOOK_ID.BAT_PAYROLL:
                // Both payroll batch kinds share one permission and label.
                case SIMPLY_BOOK_ID.BAT_PAYROLL_A:
                    canView = User.Instance.CanReportPayrollJournals();
                    strID = bridge.PayrollDrillDownStrId;
                    strFile = "Lingo";
                    break;
                case SIMPLY_BOOK_ID.BAT_INVSTKADJ:
                    canView = User.Instance.CanReportInventoryJournals();
                    strID = VersionFactoryFramework.Instance.InventoryDrillDownStrId;
                    strFile = "Lingo";
                    break;
                case SIMPLY_BOOK_ID.BAT_IGA:
                    canView = User.Instance.CanReportInventoryJournals();
                    strID = bridge.AdjustmentsDrillDownStrId;
                    strFile = "Lingo";
                    break;
            }
            if (!canView)
            {
                // bForJE picks the journal-report message over the general one. The result is used
                // as a format string whose placeholder receives the book label.
                string err = SimplyLanguage.Instance.GetString("Journal", bForJE ? "NOOPJOURREP" : "NOOPREP");
                string bookLabel = "";
                if (nBook != SIMPLY_BOOK_ID.PROJECT)
                {
                    bookLabel = SimplyLanguage.Instance.GetString(strFile, strID);
                }
                else
                {
                    // For projects the label is the company's own term for projects in the current
                    // language.
                    bookLabel = Sage.Simply.Domain.Entities.CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName;
                }
                err = string.Format(err, bookLabel);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ID_ERR_OPNOTPERMITTED, err, HelpID.ALRT_NoAccess));
            }
            return canView;
        }

        /// <summary>
        /// Same pattern for opening a journal. Labels mostly come from "Bookrep", while the general
        /// journal and item assembly file and key come from TerminologyBridge. The alert text
        /// reuses the ledger message template.
        /// </summary>
        protected bool CheckViewJournal(SIMPLY_BOOK_ID nBook)
        {
            string strID = "";
            string strFile = "Alert";
            bool canView = true;
            TerminologyBridge bridge = TerminologyBridge.Create();
            switch (nBook)
            {
                case SIMPLY_BOOK_ID.TIME_BILLING:
                    canView = User.Instance.CanViewTimeBillingJournal();
                    strID = "TMJOUR";
                    strFile = "Bookrep";
                    break;
                case SIMPLY_BOOK_ID.BAT_GEN:
                    canView = User.Instance.CanViewGeneralJournals();
                    strID = bridge.GeneralJourJournalDrillDownStrId;
                    strFile = bridge.GeneralJourJournalDrillDownFileId;
                    break;
                case SIMPLY_BOOK_ID.BAT_RECONCILE:
                    canView = User.Instance.CanEditBankRec();
                    strID = "BANKRECJOUR";
                    strFile = "Bookrep";
                    break;
                case SIMPLY_BOOK_ID.BAT_DEPOSIT:
                    canView = User.Instance.CanViewDepositSlip();
                    strID = "DSLIPJOUR";
                    strFile = "Bookrep";
                    break;
                case SIMPLY_BOOK_ID.BAT_PURCHASE:
                    canView = User.Instance.CanViewPurchaseJournal();
                    strID = "PURJOUR";
                    strFile = "Bookrep";
                    break;
                case SIMPLY_BOOK_ID.BAT_VEND_PAY:
                    canView = User.Instance.CanViewPaymentJournal();
                    strID = "PAYJOUR";
                    strFile = "Bookrep";
                    break;
                case SIMPLY_BOOK_ID.BAT_SALES:
                    canView = User.Instance.CanViewSalesJournal();
                    strID = "SALEJOUR";
                    strFile = "Bookrep";
                    break;
                case SIMPLY_BOOK_ID.BAT_CUST_REC:
                    canView = User.Instance.CanViewReceiptsJournal();
                    strID = "RECJOUR";
                    strFile = "Bookrep";
                    break;
                case SIMPLY_BOOK_ID.BAT_PAYROLL:
                    canView = User.Instance.CanViewPayrollJournals();
                    strID = "PAYJOUR";
                    strFile = "Bookrep";
                    break;
                // The automatic payroll batch shares the payroll permission but has its own label
                // key.
                case SIMPLY_BOOK_ID.BAT_PAYROLL_A:
                    canView = User.Instance.CanViewPayrollJournals();
                    strID = "AUTOPRJOUR";
                    strFile = "Bookrep";
                    break;
                case SIMPLY_BOOK_ID.BAT_INVSTKADJ:
                    canView = User.Instance.CanViewInventoryJournals();
                    strID = VersionFactoryFramework.Instance.ItemAssemblyDrillDownStrId;
                    strFile = bridge.ItemAssemblyDrillDownStrFileName;
                    break;
                case SIMPLY_BOOK_ID.BAT_IGA:
                    canView = User.Instance.CanViewInventoryJournals();
                    strID = "ADJJOUR";
                    strFile = "Bookrep";
                    break;
            }
            if (!canView)
            {
                // Unlike CheckViewLedger, ampersands in this text are not doubled.
                string err = SimplyLanguage.Instance.GetString("Ledger", "NOOPLED");
                string bookLabel = SimplyLanguage.Instance.GetString(strFile, strID);
                err = string.Format(err, bookLabel);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ID_ERR_OPNOTPERMITTED, err, HelpID.ALRT_NoAccess));
            }
            return canView;
        }

        /// <summary>
        /// Checks permission to open a ledger; every label key here is read from the "Ledger" file.
        /// </summary>
        protected bool CheckViewLedger(SIMPLY_BOOK_ID nBook)
        {
            string strID = "";
            string strFile = "Ledger";
            bool canView = true;
            TerminologyBridge bridge = TerminologyBridge.Create();
            switch (nBook)
            {
                case SIMPLY_BOOK_ID.GENERAL_ACCT:
                    canView = User.Instance.CanViewAccountLedger();
                    strID = "GLNAME";
                    break;
                case SIMPLY_BOOK_ID.ACCT_PAY:
                    canView = User.Instance.CanViewVendorLedger();
                    strID = "VLNAME";
                    break;
                case SIMPLY_BOOK_ID.ACCT_RECEIV:
                    canView = User.Instance.CanViewCustomerLedger();
                    strID = "CLNAME";
                    break;
                case SIMPLY_BOOK_ID.PAYROLL:
                    canView = User.Instance.CanViewEmployeeLedger();
                    strID = "MLNAME";
                    break;
                case SIMPLY_BOOK_ID.INVENTORY:
                    canView = User.Instance.CanViewInventoryLedger();
                    strID = "ILNAME";
                    break;
                case SIMPLY_BOOK_ID.PROJECT:
                    canView = User.Instance.CanViewProjectLedger();
                    strID = "JLNAME";
                    break;
            }
            if (!canView)
            {
                string err = SimplyLanguage.Instance.GetString("Ledger", "NOOPLED");
                string bookLabel = "";
                bookLabel = SimplyLanguage.Instance.GetString(strFile, strID);
                // For projects the label resource is itself a format string that takes the
                // company's project term, so formatting happens twice.
                if (nBook == SIMPLY_BOOK_ID.PROJECT)
                {
                    string projectName = Sage.Simply.Domain.Entities.CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName;
                    bookLabel = string.Format(bookLabel, projectName);
                }
                // Every ampersand in the final text is doubled, e.g. "A&B" becomes "A&&B", before
                // the text goes to the alert.
                err = string.Format(err, bookLabel).Replace("&", "&&");
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ID_ERR_OPNOTPERMITTED, err, HelpID.ALRT_NoAccess));
            }
            return canView;
        }

        /// <summary>
        /// Supplied by each subclass.
        /// </summary>
        public abstract string StatusString { get; }

        public List<int> ColumnIDs
        {
            get
            {
                return this.m_columnIDs;
            }
        }

        /// <summary>
        /// Backed by a plain int that defaults to 0 until set.
        /// </summary>
        public int DrillToID
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }
    }
}
