/*
 * Exposes one general-ledger account record through SDK properties that read from and write to an
 * account ledger model. The base class reaches that model through the Model override. Account
 * numbers are kept in the model scaled up to eight digits and shown to callers at the company's
 * configured length; ValidateAccountNumLength and FormatAccountNumber convert between the two
 * forms. Each setter does nothing when the new value equals the current one. Otherwise it checks
 * the user's edit right, the ledger mutex and, for some fields, the model's editability flag, then
 * validates and assigns. Every exception is caught and passed to
 * SDKInstanceManager.HandleSDKException, and the load, initialize and save methods return false in
 * that case.
 */
using System;
using Simply.Domain;

namespace SimplySDK.GeneralModule
{
    /// <summary>
    /// Derives from LedgerBase and supplies the account-specific model, observer, mutex check and
    /// edit right through the overrides below; the public properties all work on m_accountModel.
    /// </summary>
    public class AccountLedger : SimplySDK.Support.LedgerBase
    {
        /// <summary>
        /// Created once per instance by the version factory rather than with new; every property
        /// reads through it or through its Ledger cast to Account.
        /// </summary>
        private Simply.Domain.Ledgers.AccountLedgerModel m_accountModel;

        internal AccountLedger()
        {
            m_accountModel = VersionFactoryDomain.Instance.CreateAccountLedgerModel();
        }

        /// <summary>
        /// Exposes m_accountModel to the base class as its LedgerModel.
        /// </summary>
        internal override Simply.Domain.Ledgers.LedgerModel Model
        {
            get { return m_accountModel; }
        }

        protected override Sage.Simply.Domain.Entities.LedgerObserver Observer
        {
            get { return Sage.Simply.Domain.Entities.AccountLedgerObserver.Instance; }
        }

        protected override bool IsLedgerMutexed
        {
            // The mutex is looked up by the account number the model currently holds, so the
            // answer follows whichever record is loaded.
            get { return Sage.Simply.Domain.Entities.AccountLedgerObserver.Instance.IsLedgerMutexed(m_accountModel.AccountNumber); }
        }//IsLedgerMutexed

        protected override bool CanModifyLedger
        {
            // Depends only on the current user's rights, not on the loaded record, so it gives the
            // same answer for every account.
            get { return Sage.Simply.Domain.Entities.User.Instance.CanEditAccountLedger(); }
        }//CanModifyLedger

        #region Methods & Properties

        /// <summary>
        /// Get or set Account Number
        /// </summary>
        public Int32 Number
        {
            // The model holds the eight-digit form and FormatAccountNumber divides it back down;
            // for example, 10600000 reads as 1060 when the length setting is 4.
            get { return FormatAccountNumber(m_accountModel.AccountNumber.AcctNumAsID); }
            set 
            { 
                // Comparing with the formatted current value first makes assigning the number
                // already shown a no-op that skips every access check.
                if (this.Number != value)
                {
                    try
                    {
                        // The change is refused if the user lacks the edit right, if the ledger is
                        // locked by the mutex, or if the model reports the account number as not
                        // editable.
                        if (!CanModifyLedger || IsLedgerMutexed || !m_accountModel.IsEditableAccountNumber)
                            throw new SimplyNoAccessException();

                        // ValidateAccountNumLength throws InvalidEntryException for a wrong digit
                        // count before any AcctNum is built, so the stored number is left as it
                        // was.
                        m_accountModel.AccountNumber = new Sage.Simply.Domain.Entities.AcctNum(ValidateAccountNumLength(value));
                    }
                    catch (Exception ex)
                    {
                        // The setter has no return value, so callers learn of an access or
                        // validation failure only through what HandleSDKException does with it.
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Number

        /// <summary>
        /// Get or set Account Name
        /// </summary>
        public String Name
        {
            get { return m_accountModel.AccountName; }
            set 
            { 
                if (this.Name != value)
                {
                    try
                    {
                        // Name has no editability flag of its own, unlike Number, Type, Class and
                        // CurrencyCode, so only the edit right and the mutex are checked.
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        m_accountModel.AccountName = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Name

        /// <summary>
        /// Get or set Alternate Account Name
        /// </summary>
        public String NameAlt
        {
            get { return m_accountModel.AccountNameF; }
            set 
            { 
                if (this.NameAlt != value)
                {
                    try
                    {
                        // Writes AccountNameF under the same two checks as Name.
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        m_accountModel.AccountNameF = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//NameAlt

        /// <summary>
        /// Get or set Account Type
        /// </summary>
        /// <remarks>
        /// Revenue type = "G", Liability = "A"
        /// </remarks>
        public String Type
        {
            get 
            {
                // The domain codes R and L are shown to callers as G and A; every other code is
                // returned as the domain stores it.
                String strType = (m_accountModel.Ledger as Sage.Simply.Domain.Entities.Account).AccountType.CovertBackToString();
                if (strType == "R")
                    return "G";
                else if (strType == "L")
                    return "A";

                return strType;    
            }
            set 
            {
                if (this.Type != value)
                {
                    try
                    {
                        // Upper-casing runs before the access check, so lower-case input such as
                        // "g" is accepted, while a null value throws here and goes straight to the
                        // catch block.
                        String strAccType = value.ToUpper();
                        if (!CanModifyLedger || IsLedgerMutexed || !m_accountModel.IsEditableAccountType)
                            throw new SimplyNoAccessException();

                        // Only H, G, A, S and T are accepted, so the domain's own codes R and L
                        // are rejected here and callers must use G and A for them.
                        if (strAccType == "H" || strAccType == "G" || strAccType == "A" || 
                            strAccType == "S" || strAccType == "T")
                        {
                            Sage.Simply.Domain.DataTypes.AccountType type;
                            if (strAccType == "G"){
                                //REVENUE type = "G"
                                type = new Sage.Simply.Domain.DataTypes.AccountType("R");
                            }
                            else if (strAccType == "A") {
                                //LIABILITY type = "A"
                                type = new Sage.Simply.Domain.DataTypes.AccountType("L");
                            }
                            else {
                                type = new Sage.Simply.Domain.DataTypes.AccountType(strAccType.ToUpper());
                            }
                            
                            // Even a valid code is refused with SimplyNoAccessException when the
                            // model reports that the account cannot move to that type.
                            if (m_accountModel.CanSwitchToNewType(type))
                                (m_accountModel.Ledger as Sage.Simply.Domain.Entities.Account).AccountType = type;
                            else
                                throw new SimplyNoAccessException();
                        }
                        else
                        {
                            // Any letter outside the accepted five counts as an invalid entry
                            // rather than an access failure.
                            throw new InvalidEntryException();
                        }
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Type

        /// <summary>
        /// Get or set Account Class
        /// </summary>
        public String Class
        {
            // The account group is chosen from the account number, and that group turns the stored
            // AcctClass number into its display string.
            get { return Sage.Simply.Domain.Entities.AccountRanges.Instance.GetAccountGroup((m_accountModel.Ledger as Sage.Simply.Domain.Entities.Account).AcctNum).GetClassString((m_accountModel.Ledger as Sage.Simply.Domain.Entities.Account).AcctClass); }
            set 
            { 
                if (this.Class != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed || !m_accountModel.IsEditableAccountClass)
                            throw new SimplyNoAccessException();

                        // The allowed classes come from the same account group the getter uses, so
                        // only classes that group offers for this account's number can be chosen.
                        Sage.Simply.Common.ListItemCollection list = Sage.Simply.Domain.Entities.AccountRanges.Instance.GetAccountGroup((m_accountModel.Ledger as Sage.Simply.Domain.Entities.Account).AcctNum).GetClassesDataSource();
                        foreach (Sage.Simply.Common.ListItemBase item in list.ListCollection)
                        {
                            // Matching on the display string is exact and case-sensitive; the
                            // first match stores its ID narrowed to Int16, and the return leaves
                            // the setter.
                            if (item.DisplayString == value)
                            {
                                (m_accountModel.Ledger as Sage.Simply.Domain.Entities.Account).AcctClass = (Int16)item.ID;
                                return;
                            }
                        }
                        // Reached only when no class in the group's list matched the given text.
                        throw new InvalidEntryException();
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//Class

        /// <summary>
        /// Get or set Account Currency
        /// </summary>
        public String CurrencyCode
        {
            // Returns the code of the currency object the model holds.
            get { return m_accountModel.Currency.CurrCode; }
            set 
            { 
                if (this.CurrencyCode != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed || !m_accountModel.IsEditableAccountCurrency)
                            throw new SimplyNoAccessException();

                        // The code must exactly match an entry in the company currency list; the
                        // model is given the result of that entry's Clone() rather than the list
                        // entry itself.
                        foreach (Sage.Simply.Domain.Entities.CurrencyInfo info in Sage.Simply.Domain.Entities.Currencies.Instance.CurrencyInfoList)
                        {
                            if (info.CurrCode == value)
                            {
                                m_accountModel.Currency = info.Clone() as Sage.Simply.Domain.Entities.CurrencyInfo;
                                return;
                            }
                        }
                        // An unknown currency code ends here as an invalid entry.
                        throw new InvalidEntryException();
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//CurrencyCode

        /// <summary>
        /// Get or set Account GIFI Code
        /// </summary>
        public String GifiCode
        {
            get { return (m_accountModel.Ledger as Sage.Simply.Domain.Entities.Account).GifiCode; }
            set 
            { 
                if (this.GifiCode != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        // The length check with limit 4 runs before the assignment, so if it
                        // raises an exception the GIFI code keeps its old value.
                        SimplySDK.Support.MiscStuff.VerifyStringLength(value, 4);
                        (m_accountModel.Ledger as Sage.Simply.Domain.Entities.Account).GifiCode = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }//end set
        }//GifiCode

        /// <summary>
        /// initialize new account ledger object
        /// </summary>
        /// <returns></returns>
        override public bool InitializeNew()
        {
            try
            {
                // When the running application reports version 6, creating a new account is
                // refused, and the method returns false after the exception is handled.
                if (VersionFactoryDomain.Instance.GetSimplyAppVersion == 6)
                    throw new SimplyNoAccessException();

                return base.InitializeNew();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return false;
            }
        }//InitializeNew

        override public bool Save()
        {
            try
            {
                // Under version 6 only new records are blocked; changes to an existing account
                // still go through to the base Save.
                if (VersionFactoryDomain.Instance.GetSimplyAppVersion == 6 && m_accountModel.Ledger.IsNewRecord())
                    throw new SimplyNoAccessException();

                return base.Save();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return false;
            }
        }//Save

        public bool LoadByAccountNumber(Int32 acctNum)
        {
            try
            {
                Int32 acctID = -1;
                // The number goes through the same length check and scaling as the Number setter,
                // so with a length setting of 4, 1060 is looked up as 10600000; a wrong digit
                // count throws, and the method returns false.
                Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.FindAcctIdByAcctNum(new Sage.Simply.Domain.Entities.AcctNum(ValidateAccountNumLength(acctNum)), ref acctID);

                // acctID starts at -1, and only a positive ID written back by the lookup counts as
                // found; zero and negatives both mean no account.
                if (acctID > 0)
                {
                    return (m_accountModel.LoadLedgerRecByID(acctID));
                }
                return false;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return false;
            }
        }//LoadByAccountNumber

        public bool LoadByAccountName(String name)
        {
            try
            {
                // Looks the name up as the list's display string; no entry, or an entry that is
                // not an AccountListRec, gives null, and the method returns false without loading.
                Sage.Simply.Domain.Entities.AccountListRec listRec = Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.FindItemByDisplayString(name) as Sage.Simply.Domain.Entities.AccountListRec;
                if (listRec != null)
                {
                    return (m_accountModel.LoadLedgerRecByID(listRec.ID));
                }
                return false;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return false;
            }
        }//LoadByAccountName

        #endregion

        /// <summary>
        /// Converts a caller's account number at the configured length into the eight-digit stored
        /// form, throwing InvalidEntryException when its digit count is wrong.
        /// </summary>
        internal static Int32 ValidateAccountNumLength(Int32 acctNum)
        {
            // Zero skips both the length check and the scaling and comes back as zero.
            if (acctNum == 0)
            {
                return acctNum;
            }

            // The expected digit count is AcctNumLen clamped into 4..8, so a setting of 2 still
            // demands 4 digits and a setting of 10 demands 8.
            if (acctNum.ToString().Length != Math.Min(8, Math.Max(4, (Int32)Sage.Simply.Domain.Entities.CompOther.Instance.AcctNumLen)))
                throw new InvalidEntryException();

            //update the number
            for (Int32 i = Math.Max(4, (Int32)Sage.Simply.Domain.Entities.CompOther.Instance.AcctNumLen); i < 8; i++)
                acctNum = acctNum * 10;

            // With AcctNumLen 5, the number 10600 passes the 5-digit check and is multiplied by 10
            // for i = 5, 6 and 7, giving 10600000.
            return acctNum;
        }//ValidateAccountNumLength

        /// <summary>
        /// Reverses ValidateAccountNumLength by integer division over the same loop bounds; with
        /// AcctNumLen 5, 10600000 is divided by 10 three times to give 10600.
        /// </summary>
        internal static Int32 FormatAccountNumber(Int32 acctNum)
        {
            if (acctNum == 0)
            {
                return acctNum;
            }

            //update the number
            for (Int32 i = Math.Max(4, (Int32)Sage.Simply.Domain.Entities.CompOther.Instance.AcctNumLen); i < 8; i++)
                acctNum = acctNum / 10;

            return acctNum;
        }//FormatAccountNumber
    }
}
