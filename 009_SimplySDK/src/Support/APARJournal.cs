using System;
using Simply.Domain.Journals;
using Simply.Domain.Journals.APARJournals;

using Simply.Domain;
using SimplySDK;
using Simply.Domain.LedgersUtil;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;


namespace SimplySDK.Support
{
    /// <summary>
    /// Common base for payables and receivables journals.
    /// </summary>
    public abstract class APARJournal : Journal
    {

        /// <summary>
        /// Constructor 
        /// </summary>
        protected APARJournal()
        {           
        }

        

        #region Get Functions
        public abstract void SelectTransType(string transType);

        public abstract string GetCurrentTransType();

        /// <summary>
        /// Indicates whether the transaction is a foreign entry or not
        /// </summary>
        public bool IsForeignEntry
        {
            get
            {
                return APARModel.CurrencyUtil.IsForeignEntry;
            }
        }

        /// <summary>
        /// Indicates whether to display the paid/deposit account
        /// </summary>
        public bool ShowPaidDepositAcct
        {
            get
            {
                return APARModel.UseBankAccount;
            }
        }

        /// <summary>
        /// Indicates whether to display the cheque/invoice number
        /// </summary>
        public bool ShowChequeNumber
        {
            get
            {
                return APARModel.ShowChequeNumber;
            }
        }

        /// <summary>
        /// Invoice # or Cheque #. Editable.
        /// </summary>
        public string ChequeNumber
        {
            get
            {
                return APARModel.ChequeNumber;
            }

            set
            {
                // Trailing whitespace is dropped before comparing, so a value that differs only in
                // trailing spaces is no change and needs no permission check.
                if (this.ChequeNumber != value.TrimEnd(null))
                {
                    try
                    {
                        // A read-only journal or a hidden cheque field refuses the edit; the
                        // exception goes to the SDK handler and the value is left unchanged.
                        if (!CanModifyJournal || !ShowChequeNumber)
                            throw new SimplyNoAccessException();
                        APARModel.ChequeNumber = value.TrimEnd(null);
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }        
        }

        /// <summary>
        /// Sets or retrieves whether the ledger part of the screen is pinned or not
        /// </summary>
        public bool APARLedgerPinned
        {
            get
            {
                return APARModel.APARLedgerPinned;
            }
            set
            {
                // Unlike ChequeNumber, this setter throws directly instead of routing through the
                // SDK exception handler.
                if (!CanModifyJournal)
                    throw new SimplyNoAccessException();
                APARModel.APARLedgerPinned = value;
            }
        }

        internal APARJournalModel APARModel
        {
            get
            {
                return Model as APARJournalModel;
            }
        }

        protected int TransactionType
        {
            get
            {
                return APARModel.TransactionType;
            }
            set
            {
                if (!CanModifyJournal)
                    throw new SimplyNoAccessException();
                APARModel.TransactionType = value;                
            }
        }
        public override bool IsPostButtonEnabled
        {
            get
            {
                // Depends on post visibility, not base enablement, and is always false while the
                // journal is in lookup mode.
                return base.IsPostButtonVisible && !APARModel.IsLookupMode;
            }
        }
       

        #endregion Get Functions
        #region Events

       

        /// <summary>
        /// Calls the Simply code the same way as when setting the paid by type from a UI
        /// </summary>
        /// <param name="paidByTypeString"></param>
        public virtual int SelectPaidByType(string paidByTypeString)
        {
            try
            {
                if (!CanModifyJournal)
                    throw new SimplyNoAccessException();
                // Needs an exact display string; an unknown name raises InvalidEntryException,
                // which the handler processes.
                IListItem paidByTypeItem = APARModel.PaidByList.FindItemByDisplayString(paidByTypeString);
                if (paidByTypeItem != null)
                {
                    APARModel.PaidByType = paidByTypeItem.ID;
                }
                else
                {
                    throw new InvalidEntryException();
                }

                return APARModel.PaidByType;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                // 0 signals failure once the handler has run, so callers cannot tell it apart from
                // a real type ID of 0.
                return 0;
            }

        }

        /// <summary>
        /// Returns a string with the Pay By Type selected.
        /// </summary>
        /// <returns>string</returns>
        public string GetPaidByType()
        {
            IListItem paidByTypeItem = APARModel.PaidByList.FindById(APARModel.PaidByType);
            // Throws if the current PaidByType has no entry in the list.
            return paidByTypeItem.DisplayString;
        }

        /// <summary>
        /// Calls the Simply code the same way it would if the sale ledger was selected
        /// </summary>
        /// <param name="ledgerName"></param>
        public int SelectAPARLedger(String ledgerName)
        {
            try
            {
                if (!CanModifyJournal)
                    throw new SimplyNoAccessException();
                // Names longer than 52 characters are rejected before any lookup.
                MiscStuff.VerifyStringLength(ledgerName, 52);
                int ledgerValue = T_IDs.APAR_LEDGER_UNKNOWN;

                bool exact = false;
                // An exact match picks that existing ledger record. Otherwise the name becomes a
                // one-time entry, unless it is the one-time label itself, in which case the ID
                // stays unknown.
                IListItem aparLedger = APARModel.LedgerChoose.ListModel.FindListItemByString(ledgerName, ref exact,true);

                if (exact)
                {
                    if (aparLedger == null)
                        throw new InvalidEntryException();
                    ledgerValue = aparLedger.ID;
                }
                else
                {
                    if (String.Compare(APARModel.LedgerChoose.ListModel.CreateOneTimeItem().DisplayString, ledgerName, true) == 0)
                    {
                    }
                    else
                    {
                        ledgerValue = T_IDs.OTHER;
                        // An unmatched name is added to the list as an add-on-the-fly one-time
                        // item and recorded as OTHER.
                        APARModel.LedgerChoose.ListModel.AppendAddOnFlyOneTimeItem(ledgerName);
                    }

                }
                APARModel.APARLedgerID = ledgerValue;
                // Validation runs after the ID is set, so it sees the newly chosen ledger.
                APARModel.APARLedgerNameValidating(ledgerName);

                return APARModel.APARLedgerID;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                // -1 signals failure once the SDK handler has processed the exception.
                return -1;
            }

        }

        /// <summary>
        /// Returns a string with the selected ARAP ledger name.
        /// </summary>
        /// <returns>string</returns>
        public string GetAPARLedgerName()
        {
            return APARModel.CurrentAPARLedger.Name;
        }


        /// <summary>
        /// Calls the Simply code the same way as when setting the paid/deposit account from a UI.
        /// </summary>
        /// <param name="accountString"></param>
        public IAcctNum SelectPaidDepositAccount(string accountString)
        {
            try
            {
                if (!CanModifyJournal)
                    throw new SimplyNoAccessException();
                // Only entries that use a bank account accept a paid/deposit account; otherwise
                // this is a no-access error.
                if (APARModel.UseBankAccount)
                {
                    IListItem item = APARModel.PaidByAcctList.FindItemByDisplayString(accountString);
                    if (item != null)
                    {
                        // Assumes every item in this list is an account list item.
                        APARModel.PaidByAccount = (item as IAcctListItem).IAcctNum;
                    }
                    else
                        throw new InvalidEntryException();
                }
                else
                    throw new SimplyNoAccessException();
                return APARModel.PaidByAccount;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                // null signals failure once the handler has run.
                return null;
            }
        }
        /// <summary>
        /// Returns a string with the pay by account selected.
        /// </summary>
        /// <returns>string</returns>
        public string GetPaidDepositAccount()
        {
            IListItem item = APARModel.PaidByAcctList.FindItemByKey(APARModel.PaidByAccount);
            return item.DisplayString;
        }
        /// <summary>
        /// Returns a string with the pay by account number.
        /// </summary>
        /// <returns>string</returns>
        public string GetPaidDepositAccountNumber()
        {
            IListItem item = APARModel.PaidByAcctList.FindItemByKey(APARModel.PaidByAccount);
            // Throws if the current account is not in the list.
            return (item as IAcctListItem).IAcctNum.GetNumberString();
            
        }
        #endregion Events

    }
}
