using System.Collections;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

namespace Simply.Domain.HomeWindows.SecondarySetup
{
    /// <summary>
    /// This class represents the model for the "Customer" tab in 
    /// the Secondary Setup Window. It allows the user to set the
    /// preliminary balances for all customer accounts. Also rather than
    /// creating the customer ledger objects directly, the user creates
    /// grid record objects. Each grid record has a handle to the
    /// actual ledger object, which is created when the "Save" button is
    /// clicked.
    /// </summary>
    public class SecSetupCustomerModel : SecSetupVCModel
	{
        /// <summary>
        /// The unique id of the program, this is stored so that when the program is relaunched, 
        /// it is always relaunched to the same tab that it was left on last.
        /// </summary>
        public override int ContainerId
        {
            // This value is persisted to reopen the same tab, so changing it breaks the restore of
            // saved state.
            get { return 6000; }
        }

        /// <summary>
        /// ID of the GridViewTabItem which represents the 
        /// Customer Historical tab while the Customer module
        /// is not ready as indicated by the Company object.
        /// </summary>
        /// <returns>-1 if the Company is Ready and the 
        /// id of the history tab of the customer ledger
        /// if it is not.</returns>
        public override int HistoricalTabId
        {
            get
            {
                // The history tab is only offered while the customer module is not yet ready; -1
                // means no tab.
                if (Company.Instance.ReadyCEN)
                    return -1;
                return Ledgers.CustomerLedger.CustomerLedgerModel.CL_HIST_TAB;
            }
        }

        /// <summary>
        /// Indicates whether or not to show the radio button
        /// which indicates the Customer module is complete.
        /// </summary>
        public override bool ModuleCompleteVisible
        {
            // This property and the two below all derive from ReadyCEN, so the completion radio,
            // the completed flag and the drill-through links switch together.
            get { return !Company.Instance.ReadyCEN; }
        }

        /// <summary>
        /// Indicates whether or not the Customer module is complete.
        /// </summary>
        public override bool ModuleHistoryComplete
        {
            get { return Company.Instance.ReadyCEN; }
        }

        /// <summary>
        /// Indicates whether or not it is proper 
        /// to make the total column of the grid into
        /// links.
        /// </summary>
        public override bool AllowDrillToBalanceOwing
        {
            get 
            { 
                return !Company.Instance.ReadyCEN; 
            }
        }

        public override MODULES Module
        {
            get { return MODULES.CEN; }
        }

        public override SIMPLY_BOOK_ID BookId
        {
            get { return SIMPLY_BOOK_ID.CENTRAL; }
        }

        public override string LedgerName
        {
            get { return SimplyLanguage.Instance.GetString("journal", "JOURMENUCUST"); }
        }

        public override string LedgerNameVar
        {
            get { return SimplyLanguage.Instance.GetString("Menu", "MENU_TERM_CUS"); }
        }

        public override string LedgerNamePlural
        {
            get { return SimplyLanguage.Instance.GetString("compwind", "COMPRECL"); }
        }

        public override string LedgerNamePluralVar
        {
            get { return SimplyLanguage.Instance.GetString("NET_secsetup", "CEN_PLURAL"); }
        }

        public override string SecSetupTutorial
        {
            get { return "customer.exe"; }
        }

        public override ListRecMgr ListRecManager
        {
            get { return CustomerListRecMgr.Instance; }
        }
        protected override LedgerObserver LedgerObserver
        {
            get { return CustomerLedgerObserver.Instance; }
        }
        protected override LedgerObserver GridLedgerObserver
        {
            get { return CustomerListGridViewObserver.Instance; }
        }

        protected override IAcctNum APARAcctNum
        {
            get
            {
                return LinkedAccounts.Instance.AccountReceivable;
            }
        }

        protected override IAcctNum PrePayAcctNum
        {
            get
            {
                return LinkedAccounts.Instance.AcNPrePayment;
            }
        }

        protected override string APARAcctName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Ledger", "ACACCTREC");
            }
        }

        protected override MiscFeatures.VendCustHistory HistoryHelper
        {
            get
            {
                return new MiscFeatures.CustHistory();
            }
        }
        
        public override DataGridLine CreateNewLineForInsert(int row)
        {
            return new CustSecSetupGridLine(new Customer(), GridLines, this);
        }

        /// <summary>
        /// Creates the list row model collection from the 
        /// existing list record collection in the 
        /// CustomerListRecMgr.
        /// </summary>
        /// <returns>List of row models from the
        /// CustomerListRecMgr.</returns>
        /// <remarks>This function must be called before the
        /// DataGridModel.LoadRowModelHeingingDefs
        /// method is called. This is because of the 
        /// GridViewPropertyRecordHeadingDef.Retreive
        /// method. This is a separated function so it can be overridden.</remarks>
        protected override SecSetupLedgerModel.SortableGridRecordBindingList CreateGridLines()
        {
            // The base call runs first for its own setup; its return value is discarded and the
            // list is rebuilt here.
            base.CreateGridLines();
            // Create the model grid list from the existing list record list.
            SecSetupLedgerModel.SortableGridRecordBindingList rowModelList = new SecSetupLedgerModel.SortableGridRecordBindingList();
            IList custListRecList = CustomerListRecMgr.Instance.ListCollection;
            // Load all the customers.
            Sage.Simply.Domain.Entities.Collections.CustomerList custList = new Sage.Simply.Domain.Entities.Collections.CustomerList();
            // Customers are loaded once in bulk and matched by key, which avoids one load per row.
            custList.LoadAll();
            CustSecSetupGridLine rowModel;
            // Row order follows the list manager's collection, and every balance shown comes from
            // the list record rather than the customer entity.
            foreach (CustomerListRec custListRec in custListRecList)
            {
                rowModel = new CustSecSetupGridLine(custList.GetByKey(custListRec.ID), rowModelList, this);
                // The balance is wrapped as a link value tied to its row so it can drill down when
                // AllowDrillToBalanceOwing permits.
                rowModel.BalanceOwingAsAt = new MoneyForLink(custListRec.Balance, true, rowModel);
                rowModelList.Add(rowModel);
            }
            
            return rowModelList;
        }

        protected override string CreateDepositFootnote()
        {
            return SimplyLanguage.Instance.GetString("NET_SecSetup", "SS_CEN_DEPOSIT_FOOTNOTE");
        }
        #region Customer Grid Line Model
        protected class CustSecSetupGridLine : VCSecSetupGridLine
        {
            public CustSecSetupGridLine(Customer customer, IList parentList, SecSetupLedgerModel parentModel)
                : base(customer, parentList, parentModel)
            {
            }

            private Customer Customer
            {
                get
                {
                    // Before a ledger model is in use the row reads its own entity; after that it
                    // reads the model's ledger, so edits are seen from the model.
                    if (!UseLedgerModel)
                        return Ledger as Customer;
                    return LedgerModel.Ledger as Customer;
                }
            }

            public override void FillOrClearRowDefaults(bool fill)
            {
                // Defaults are filled before the base call so the base sees the customer city,
                // province and country already set.
                if (fill == true)
                {
                    this.City = CompVC.Instance.DfCenCity;
                    this.ProvState = CompVC.Instance.DfCenProv;
                    this.Country = CompVC.Instance.DfCenCoun;
                }
                base.FillOrClearRowDefaults(fill);
            }

            /// <summary>
            /// Indicates whether or not this customer is
            /// designated as an internal customer.
            /// </summary>
            /// <returns>True if this record references
            /// an internal customer false otherwise.</returns>
            public override bool IsInternal()
            {
                return Customer.IntCust;
            }

            protected override Simply.Domain.Ledgers.LedgerModel CreateLedgerModel()
            {
                return new Ledgers.CustomerLedger.CustomerLedgerModel();
            }
        }
        #endregion
    }
}
