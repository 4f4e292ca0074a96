using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.InteropToLegacy;


namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// This class contains all of the account list control cache.
    /// Some functions are adpated from v12 with small changes to
    /// make the code cleaner or for localization purposes or for performance.
    /// </summary>
    public class AccountListRecMgr : NonInventListRecMgr
    {
        // | private static
        private static AccountListRecMgr  m_listRecMgr = null;
        
        #region --- SingleTon and constructor  ---
        /// <summary>
        /// Protected so that callers go through Instance, which builds the list once and then wires
        /// up either the observer or the department links.
        /// </summary>
        protected AccountListRecMgr()
            : base() { }

        public static AccountListRecMgr Instance
        {
            get
            {
                // Lazily created on first access; PurgeMgrInstance clears the field so that the
                // next access builds a fresh manager. Nothing here guards against two threads
                // creating it at once.
                if (m_listRecMgr == null)
                {           
                    m_listRecMgr = new AccountListRecMgr();
                    // When the list is not loaded from the database, the observer is told about
                    // the new instance; otherwise the account department links are filled in
                    // straight away.
                    if (LoadFromDatabase == false)
                        AccountListRecMgrObserver.Instance.OnListRecMgrInstantiated();
                    else
                        m_listRecMgr.LoadAllAcctDeptIdsToMemory();
                }
                return m_listRecMgr;
            }
        }
        #endregion

        #region --- call back functions of Template Method GetAccountByName ---
        public override LedgerObserver LedgerObserver
        {
            get { return AccountLedgerObserver.Instance; }
        }

        public override LedgerObserver ListViewLedgerObserver
        {
            get { return AccountListGridViewObserver.Instance; }
        }
 
        protected override LedgerDataService LedgerDataServiceInstance
        {
            get { return new AccountDataService(); }
        }

        protected override ListRecMgrObserver ListRecManagerObserver
        {
            get { return AccountListRecMgrObserver.Instance; }
        }
      
        #endregion
 

        /// <summary>
        /// True if bank type account exists
        /// </summary>
        /// <returns></returns>
        public bool DoesBankTypeAcctExists()
        {
            // Linear scan that stops at the first bank-type account, so an empty list returns
            // false.
            foreach (AcctListRec rec in ListCollection)
            {
                if (AccountRanges.Instance.IsAcctBankType(rec.AcctNum, rec.AccountType, rec.AcctClass))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true is account ledger is accessible.
        /// </summary>
        /// <returns>Returns true is account ledger is accessible.</returns>
        public override bool CanEditLedger()
        {
            return User.Instance.CanEditAccountLedger();
        }


        /// <summary>
        /// Determines if the account is linked to and therefore control account.
        /// </summary>
        /// <param name="acctNum"></param>
        /// <returns>Returns true if the account is linked to.</returns>
        // Not all linked accounts are control accounts. Only
        // AR, AP, and Inventory as well as inventory built accounts.
        public bool IsControlAccount(IAcctNum acctNum)
        {
            // internal transaction not allowed!
            if (acctNum.IsValid() == false)
                return false;        

            // FindListRecByAcctNum can return null for a number that is valid but not in the list,
            // and the check below allows for that.
            AccountListRec accountRec = FindListRecByAcctNum(acctNum);

            // Accounts linked to inventory or inventory build count as control accounts only when
            // they are in the asset range.
            if (accountRec != null && (accountRec.Invent || accountRec.InvBld))
            {
                // AR/AP not checked here
                if (AccountRanges.Instance.IsAssetAcct(acctNum))
                    return true;
            }

            // Every other case is decided by the linked account table.
            return LinkedAccounts.Instance.IsLinkedControlAccounts(acctNum);
        }

        /// <summary>
        /// Called to reload the list recs in the list
        /// </summary>
        public override void ReloadRecords()
        {
            base.ReloadRecords();
            // Department links live only in memory, so they have to be rebuilt after the base
            // reload replaces the records.
            LoadAllAcctDeptIdsToMemory();

        }

        /// <summary>
        /// Informs the list, when a ledger is modified, whether its status(ListRecStatus) has been changed.
        /// The notify ledger status in ledger cache will set the status field if this call returns true
        /// </summary>
        /// <param name="newLed"></param>
        /// <param name="oldLed"></param>
        /// <returns></returns>
        public override bool NeedUpdateStatus(Ledger newLed, Ledger oldLed)
        {
            // A change to WageExp also counts as a status change, on top of whatever the base
            // class checks.
            return base.NeedUpdateStatus(newLed, oldLed) || ((Account)newLed).WageExp != ((Account)oldLed).WageExp;
        }


        /// <summary>
        /// Gets the account num and description
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="numAndDesc">Form the account number and name string.</param>
        /// <param name="showNum">Flag whether to include account number.</param>
        /// <returns>Returns the account's number.</returns>
        public AcctNum GetAcctNumAndDesc(int index, ref string numAndDesc, bool showNum)
        {
            // Works on a copy of the record taken by index, so the cached record is left
            // unchanged.
            AccountListRec actListRec = (AccountListRec)GetRecCopyByNdx(index);
            return actListRec.GetAcctNumAndDesc(ref numAndDesc, showNum);
        }

        #region --- new template method to replace the account cache updating in transmgr list ---
        /// <summary>
        /// Create an list rec instance
        /// </summary>
        /// <returns>An instance of list rec.</returns>
        public override ListRec CreateListRecInstance() 
        { 
            return VersionFactoryDomainData.Instance.CreateAccountListRec();
        }

        /// <summary>
        /// Get a ledger record by displayed text, which may not be exactly the same as Name property
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public override ListRec LedgerRecordExisting(string text)
        {
            // if the account text is in trans, text would be account number
            return CompOther.Instance.AcctInTrn? this.GetAccountByNumber(text): this.GetAccountByName(text);
        }

        #endregion
 

        /// <summary>
        /// Gets the ledger id at specific index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int GetActInternalIdByNdx(int index)
        {
            if (IsIndexInRange(index))
            {
                // An index out of range gives 0 rather than throwing.
                return ((AccountListRec)GetRecCopyByNdx(index)).ID;
            }
            else
                return 0;
        }

        /// <summary>
        /// Gets a copy of the account list recod by account number
        /// </summary>
        /// <param name="acctNum"></param>
        /// <returns></returns>
        public AccountListRec GetRecByAcctNum(IAcctNum acctNum)
        {

            // BinarySearch depends on the list being sorted by AcctNumAsID. The index it returns
            // may point at a different account, or past the end when the number is larger than
            // every entry.
            int index = this.GetNdxByAcctNum(acctNum);
            AccountListRec rec = IsIndexInRange(index) ? (AccountListRec)this.ListCollection[index] : null;

            // The number is compared again because the search can land on a neighbouring account.
            // When it does not match, a new blank record is returned in place of null.
            if (rec != null && rec.AcctNum.AcctNumAsID == acctNum.AcctNumAsID)
            {
                return (AccountListRec)rec.Clone();
            }
            else
            {
                return (AccountListRec)this.CreateListRecInstance();
            }
        }


        /// <summary>
        /// Get the account Name by its account number
        /// </summary>
        /// <param name="acctNum"></param>
        /// <returns></returns>
        public string GetRecNamByAcctNum(AcctNum acctNum)
        {
            return GetRecByAcctNum(acctNum).Name;
        }


        /// <summary>
        /// Return the index of the account in the account list, giving the account number 
        /// </summary>
        /// <returns></returns>
        public int GetNdxByAcctNum(IAcctNum acctNum)
        {
            // A temporary record that carries only the account number, used as the search key for
            // CompareByAcctNum.
            AccountListRec item = VersionFactoryDomainData.Instance.CreateAccountListRec();
            item.IAcctNum = acctNum;
            return base.BinarySearch(new CompareByAcctNum(), item);
        }

        /// <summary>
        /// Update the account cache
        /// The base this.Update doesn't handle the account number change
        /// </summary>
        /// <param name="index"></param>
        /// <param name="listRec"></param>
        public override void SetRecByNdx(int index, ListRec listRec)
        {
            if (IsIndexInRange(index))
            {
                AccountListRec existingRec = (AccountListRec)GetRecCopyByNdx(index);
                // The update is ignored when either the ID or the account number differs, because
                // a new number would break the sort order. IsKeyChanged and FindNdxForInsert
                // handle moving a record whose number changed.
                if (existingRec.ID != ((AccountListRec)listRec).ID ||
                    !existingRec.AcctNum.Equals(((AccountListRec)listRec).AcctNum))
                {
                    return;
                }
                base.SetRecByNdx(index, listRec);
            }
        }


        #region --- Clone from v12.0    ---
        /// <summary>
        /// This function finds the index of the account by a given name
        /// </summary>
        /// <param name="name"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        ///Use this for finding ndx from name only, not for any other things
        public override bool FindNdxByName(String name, out int index)
        {
            // Reset first so that callers see -1 when no name matches.
            index = -1;   // needs to reset this to the initial value
            for (int i = 0; i < this.Count; i++)
            {
                // Linear scan in account-number order that returns the first name comparing equal
                // under MiscDll.CompareForSort.
                if (MiscDll.CompareForSort(name, ((AccountListRec)GetRecCopyByNdx(i)).Name) == 0)
                {
                    index = i;
                    return true;
                }
            }
            return false;
        }

        public bool FindNdxByAcctNum(IAcctNum acctNum, ref int index)
        {
            int internalId = 0;
            // Two steps, number to internal ID and then ID to index. Both must succeed, and the
            // short-circuit skips the second when the first fails.
            return this.FindAcctIdByAcctNum(acctNum, ref internalId) && this.FindNdxById(internalId, ref index);
        }

        /// <summary>
        /// This is a overload function. This is an adapter. This is for isolating the effect currently.
        /// </summary>
        /// <param name="acctNum"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool FindNdxByAcctNum(int acctNum, ref int index)
        {
            int internalId = 0;
            AcctNum acct = new AcctNum(acctNum);
            return FindAcctIdByAcctNum(acct, ref internalId)
                               && FindNdxById(internalId, ref index);
        }
        
        public void ResetActBeCredit()
        {
            foreach (AccountListRec rec in ListCollection)
                rec.Credit = false;
        }

        /// <summary>
        /// This function checks to see if the account is a foreigh currency
        /// </summary>
        /// <param name="acctNum"></param>
        /// <param name="currency"></param>
        /// <returns></returns>
        public bool IsForeignAccount(IAcctNum acctNum, ref CurrencyInfo currency)
        {
            int internalId = 0;

            // The home currency is assigned before any early return, so callers always get a
            // currency back, even when the result is false.
            currency = Currencies.Instance.GetHomeCurrency();
            if (CompOther.Instance.UseMultiCurr == false)
                return false;  // if the multicurrency is not on, there is no way
            // any account would be multicurrency

            // internal transaction not allowed!
            if (acctNum.IsValid() == false)
                return false;

            AccountListRec rec = FindListRecByAcctNum(acctNum);
            if (rec == null)
                return false;

            // This repeats the lookup above. It cannot fail after rec was found, but it is still
            // part of the chain of conditions.
            if (FindAcctIdByAcctNum(acctNum, ref internalId) == false)
                return false;

            // only cash type can be multicurrency
            if (AccountRanges.Instance.IsAcctBankCashType(acctNum, rec.AccountType, rec.AcctClass) == false)
                return false;

            currency = rec.Currency;
            return currency.IsHome == false;
        }

        /// <summary>
        /// This function calculates the account total and current earnings account balances
        /// </summary>
        public void CalculateBalances()
        {
            // groupTotals has one slot per account range, and each slot is indexed by
            // AccountGroupNum() - 1.
            int numGroups = AccountRanges.Instance.Settings.Count;
            List<Money> groupTotals = new List<Money>(numGroups);
            foreach (AccountRange range in AccountRanges.Instance.Settings)
            {
                groupTotals.Add(new Money(0.0));
            }

            int curEarnNdx = -1;
            int totNdx = -1;
            int prevCurEarnRecNdx = -1;
      
            Money subAccl     = new Money(0.0);
            Money AccountType = new Money(0.0);
            bool recentCERExist = false;
            int i = -1;

            // One pass in account-number order. Sub accounts add up into subAccl until a subtotal
            // line, and group accounts plus subtotals add up into AccountType until a total line.
            // Example: sub accounts 100 and 50 make a subtotal of 150; adding a group account of
            // 200 gives a total line of 350.
            foreach (AccountListRec rec in ListCollection)
            {
                i++;
                if (rec.AccountType.IsGroupHeader())
                    continue;
                if (rec.AccountType.IsSubAccount())  
                    subAccl = subAccl + rec.CurrentBalance;
                if (rec.AccountType.IsGroupAccount())
                    AccountType = AccountType + rec.CurrentBalance;
                if (rec.AccountType.IsSubTotal())
                {
                    rec.Total = subAccl;
                    AccountType = AccountType + subAccl;
                    subAccl = new Money(0.0);
                }
                // Only the last current earnings account in the list is remembered. recentCERExist
                // marks it so that the next total line can be found.
                if (rec.AccountType.IsCurrentEarningAccount())
                {
                    curEarnNdx = i;
                    recentCERExist = true;
                }

                // The first total line after a current earnings account is remembered, so that its
                // total can also take the profit or loss.
                if (rec.AccountType.IsTotal())
                {
                    if (recentCERExist)
                    {
                        recentCERExist = false;
                        prevCurEarnRecNdx = i;
                    }
                    // Uses the 1-based group number of this total line's account, adjusted to a
                    // 0-based index into groupTotals.
                    int accountGroup = AccountRanges.Instance.GetAccountGroup(rec.AcctNum).AccountGroupNum() - 1;
                    groupTotals[accountGroup] = groupTotals[accountGroup] + AccountType;
                    rec.Total = AccountType;
                    AccountType = new Money(0.0);
                    subAccl = new Money(0.0);
                }
            }

            // Calc profit or loss (total revenue - total expenses)

            Money profitOrLoss = new Money(0.0);
            int revenueAccountGroup = AccountRanges.Instance.RevenueAccountRange.AccountGroup.AccountGroupNum() - 1;
            int expenseAccountGroup = AccountRanges.Instance.ExpenseAccountRange.AccountGroup.AccountGroupNum() - 1;

            // Example: revenue total 1000 and expense total 600 give a profit or loss of 400.
            profitOrLoss = groupTotals[revenueAccountGroup] - groupTotals[expenseAccountGroup];
            if (curEarnNdx != -1)
            {
                AccountListRec curEarnRec = this.ListCollection[curEarnNdx] as AccountListRec;
                curEarnRec.Total = profitOrLoss; 
            }
            if (prevCurEarnRecNdx != -1)
            {
                AccountListRec curEarnRec = this.ListCollection[prevCurEarnRecNdx] as AccountListRec;
                // The profit or loss is added to the total the loop already built, so the group's
                // total line includes current earnings.
                curEarnRec.Total = curEarnRec.Total + profitOrLoss;
            }
           
        }

        #endregion 

        /// <summary>
        /// Do the updating of account class in one transaction
        /// </summary>
        /// <param name="account"></param>
        /// <param name="acctClass"></param>
        /// <returns></returns>
        public bool UpdateAccountClass(Account account, short acctClass)
        {
            // The old class is kept so that the in-memory Account can be restored if the
            // transaction fails.
            short oldAcctClass = account.AcctClass; // in case update fails
            account.AcctClass = acctClass;
            bool success = SimplySystem.Instance.TransactionManager.DoTransaction(
                new BoolTransactionMethodWithParam(DoUpdateAccountClass), account);
            if (success)
            {
                //update cache
                AccountListRec accountClone = Instance.GetRecByAcctNum(account.AcctNum);
                AccountListRec oldRecClone = (AccountListRec)accountClone.Clone();
                accountClone.AcctClass = acctClass;
                LedgerObserver.OnLedgerRecordChanged(this, oldRecClone, accountClone);

            }
            else
                account.AcctClass = oldAcctClass;
            return success;
        }

        /// <summary>
        /// This is called in a sql resource indirect way
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public bool DoUpdateAccountClass(object account)
        {
            // Loads a fresh Account by ID so that only AcctClass changes on top of the stored row.
            // The return value tells DoTransaction whether it succeeded.
            Account acc = new Account(((Account)account).ID);
            if (acc.Load() == true)
            {
                acc.AcctClass = ((Account)account).AcctClass;
                acc.Save();
                return true;
            }
            return false;
        }


        #region --- Abstract of LedgerListRecordMgr    ---
        /// <summary>
        /// Gets a standard list rec in the mgr list cache for a ledger
        /// </summary>
        /// <param name="ledgerName"></param>
        /// <returns></returns>
        protected override ListRec GetListRecByName(string ledgerName)
        {
            // In this list a ledger "name" is the account number in text form.
            AcctNum acctNum = AcctNum.SetFromString(ledgerName);         
            return FindListRecByAcctNum(acctNum);
        }
        
        /// <summary>
        /// Call back function to halp destruction of this singleton
        /// </summary>
        protected override void PurgeMgrInstance()
        {    
            m_listRecMgr = null;
        }

        /// <summary>
        /// Refreshes a desktop AcctListRec with data from the DB.
        /// </summary>
        protected override bool ReloadDesktopLstRecord()
        {
            // Reloads the desktop list record and then its department IDs. The two calls differ
            // only in the second argument, false here and true in AlwaysReloadDesktopLstRecord.
            if (SADataSync.ReloadLSTRecord(0, false) == true)
            {
                SADataSync.LoadAllAcctDeptIds();
                return true;
            }
            return false;
        }
        protected override bool AlwaysReloadDesktopLstRecord()
        {
            if (SADataSync.ReloadLSTRecord(0, true) == true)
            {
                SADataSync.LoadAllAcctDeptIds();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Called to create an account rec instance.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public override Ledger CreateLedgerInstance( int ID )
        {
            return new Account( ID );
        }
        #endregion

        #region --- protected methods ---

        /// <summary>
        /// This function finds the account id by a given account number
        /// </summary>
        /// <param name="acctNum"></param>
        /// <param name="internalID">used to store the internal id, by ref</param>
        /// <returns>Return true if ID found only.</returns>
        public bool FindAcctIdByAcctNum(IAcctNum acctNum, ref int internalID)
        {
            // Set to 0 first, so that a failed lookup leaves 0.
            internalID = 0;
            AccountListRec accList = FindListRecByAcctNum(acctNum);
            if(accList == null)
                return false;
            internalID = accList.ID;
            return true;
        }

        protected override bool CannotRefreshRec(Ledger ledgerRec, ListRec oldListRec)
        {
            // The record cannot be refreshed in place when the ledger and the list record refer to
            // different internal IDs.
            return ((Account)ledgerRec).ID != ((AccountListRec)oldListRec).ID;
        }
        /// <summary>
        /// Gets the account list rec by simple logic.
        /// </summary>
        /// <param name="acctNum"></param>
        /// <returns></returns>
        public AccountListRec FindListRecByAcctNum(IAcctNum acctNum)
        {
            // An account number of 0 is never looked up and gives null.
            if (acctNum.AcctNumAsID != 0)
            {
                int index = this.GetNdxByAcctNum(acctNum);
                if (IsIndexInRange(index))
                {
                    AccountListRec listrec = (AccountListRec)this.ListCollection[index];
                    // The binary search returns the nearest position, so the match is confirmed
                    // before the record is returned.
                    if (listrec.AcctNum.EqualsNumAsID(acctNum))
                        return listrec;
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Determines whehter the key value of the ledger is changed and find the new insert index
        /// </summary>
        /// <param name="ledgerRec"></param>
        /// <param name="oldListRec"></param>
        /// <param name="newIndex"></param>
        /// <returns></returns>
        protected override bool IsKeyChanged(Ledger ledgerRec, ListRec oldListRec, ref int newIndex)
        {
            Account act = (Account)ledgerRec;
            AccountListRec recOld = (AccountListRec)oldListRec;
            // Account number is changed
            bool ret = !act.AcctNum.Equals(recOld.AcctNum);

            if (ret)
                newIndex = this.FindNdxForInsert(ledgerRec);
            return ret;
        }

        /// <summary>
        /// this funct is called when a ledger deletion (LedgerObserver.OnLedgerDeleted ) is done on an object whose sync between 
        /// out-comes.
        /// </summary>
        /// <returns></returns>
        protected override string GetIDForNameOfLedger(ListRec listRec)
        {
            return "MISCACCOUNT";
        }


        protected override int FindNdxForInsert(Ledger newRec)
        {
            return GetNdxByAcctNum(((Account)newRec).AcctNum);
        }
      
        /// <summary>
        /// A place where true polymorphism comes into play
        /// </summary>
        /// <returns></returns>
        protected override IListRectList ListRecList
        {
            get
            {
                return VersionFactoryDomainData.Instance.CreateAccountListRecList();
            }
        }

        #endregion


        #region --- private methods ---

        // compare by account number

        private class CompareByAcctNum : IComparer
        {
            #region IComparer Members

            public int Compare(object x, object y)
            {
                AccountListRec a1 = (AccountListRec)x;
                AccountListRec a2 = (AccountListRec)y;
                AcctNum key1 = a1.AcctNum;
                // The difference is clamped to -1, 0 or 1. Example: 1200 minus 1060 gives 140,
                // which becomes 1.
                return Math.Min(
                    Math.Max(key1.AcctNumAsID -
                    a2.AcctNum.AcctNumAsID, -1), 1);
            }

            #endregion
        }



        /// <summary>
        /// Get the account by text display
        /// </summary>
        private ListRec GetAccountByName(string text) 
        {           
            int internalId = 0;
            // try first by AcctNum.ToSting()
            if (LedgerDataServiceInstance.FindNameNoCase(
                text, SimplyLanguage.Instance.UseEnglish(), ref internalId))
            {
                // FindNameNoCase fills internalId, and that value is then used as an account
                // number.
                AccountListRec acct = FindListRecByAcctNum(new AcctNum(internalId));
                if (acct != null)       return acct;
                
                // If in shared mode, it it possible that the account is newly added to database so that
                // this station's cache is not fresh enough
                if (SimplySystem.Instance.SharedMode == false)      return null;

                Account account = new Account();
                if ((account.ReadAccountByAcctNum(new AcctNum(internalId))) == false)
                    return null;        // No such account, even in database
                else
                {
                    // An account that another station has added is put into this cache, and the
                    // cached entry is returned.
                    int ndx = AddRec(account);
                    return (ListRec)this.ListCollection[ndx];
                }
            }
            else            // try first by AcctNum.AcctNameString()
            {
                // The account displayable string has three delimiter here to chinese, 
                // comma is replaced by blank, and there maybe no space around "-"
                int index = text.IndexOf(" - ");
                if( index == - 1)
                    index = text.IndexOf("-");
                if (index == -1) 
                    return null;
                string actName = text.Substring(0, index).Trim();
                if (LedgerDataServiceInstance.FindNameNoCase(
                    actName, SimplyLanguage.Instance.UseEnglish(), ref internalId))
                {
                    AccountListRec acct = FindListRecByAcctNum(new AcctNum(internalId));
                    return acct;
                }
                return null;
            }
        }

      
        /// <summary>
        /// Gets the account list rec by simple logic.
        /// </summary>
        /// <param name="text"></param>
        private ListRec GetAccountByNumber(string text)
        {
            while (text.Length < CompOther.Instance.AcctNumLen)         text += "0";

            AcctNum acctNum = AcctNum.SetFromString(text);

            if (acctNum.IsValid() == false)         return null;
            if (AccountRanges.Instance.IsAcctInValidRange(acctNum) == false)        return null;

            AccountListRec existingRec = this.FindListRecByAcctNum(acctNum);
            if (existingRec != null)        return existingRec;

            // If in shared mode, it it possible that the account is newly added to database so that
            // this station's cache is not fresh enough
            if (SimplySystem.Instance.SharedMode == false)      return null;

            // A cheap existence check runs before the full record is read.
            if (((AccountDataService)LedgerDataServiceInstance).IsAccountRecExists( acctNum ) == false)
                return null;        // No such account, even in database
            else
            {
                Account account = new Account();
                if ((account.ReadAccountByAcctNum(acctNum)) == false)
                    return null;        // No such account, even in database
                else
                {
                    int ndx = AddRec(account);
                    return (ListRec)this.ListCollection[ndx];
                }
            }
        }

        /// <summary>
        /// Called by the load from database, To force the cache of each account rec loads the 
        /// department collection of departments identified by 
        /// department nodes
        /// </summary>
        private void LoadAllAcctDeptIdsToMemory()
        {
            if (!CompOther.Instance.HasDepartments)
                return;     // No department skip

            // Existing links are cleared first, so that a reload does not add the same department
            // twice.
            foreach (AccountListRec acc in this.ListCollection)
                acc.DeptNodes.Clear();

            foreach(AccountDept dept in Departments.Instance.Settings)  //This forces the desktop account rec to load the departments 
            {
                foreach(AcctDeptNode node in dept.AcctDeptNodes)
                {
                    int index = GetNdxById(node.AcctIntId);
                    // Every department node must point at an account in the list. Any that does
                    // not stops the load with an exception.
                    if (index < 0 || index >=this.ListCollection.Count)
                        throw new SimplyException("Database corruption. There are invalid account internal id in account department relationship table. "); 

                    AccountListRec accountRec =  this.ListCollection[GetNdxById(node.AcctIntId)] as AccountListRec;
                    accountRec.DeptNodes.Add(dept);
                        
                }
            }
        }
        #endregion
 

    }
}
