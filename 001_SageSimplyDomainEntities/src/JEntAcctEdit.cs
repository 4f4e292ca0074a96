/*
 * Holds one account line of a journal entry edit: an account number, a comment, and a list of
 * per-project splits. It also posts the line's amounts to ledger balances. Setters mark the owning
 * JourEditRec as changed when a value differs. UpdateAccountBalance looks up and locks the
 * account, and also the department relation when the account number carries a department. It then
 * takes either a this-year path or a last-year path; the last-year path also applies the amount,
 * with a sign factor, to the this-year balances of the account from AccountToUpdate.
 * UpdateARAPForeignBalance separately adds the amounts to per-currency balance records through
 * UpdateForeignBalance.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// HomeAmount, ForeignAmount and JourEditRec, used throughout, are not declared here and come
    /// through JEntEditLine.
    /// </summary>
    public class JEntAcctEdit : JEntEditLine, ICloneable
    {
        #region Protected Variables

        private IAcctNum m_acctNum;
        /// <summary>
        /// The constructor seeds this list with one empty split, so NumberOfProjLines is 1 on a new
        /// line, not 0.
        /// </summary>
        private IBasicList m_JEntProjEdits;
        private string m_comments = "";

        #endregion

        #region Constructor

        public JEntAcctEdit(JourEdit edit) : base(edit)
        {
            // A new line starts with a factory-made account number and a one-item project list
            // bound to the same journal.
            m_acctNum = VersionFactoryDomainData.Instance.CreateAccountNum();
            m_JEntProjEdits = ListUtil.CreateBasicListWithObject(CreateJEntProjEdit());
        }

        #endregion

        #region Properties

        public IAcctNum AccountNum
        {
            get
            {
                return m_acctNum;
            }
            set
            {
                // Changed is raised only when the number differs and is never cleared here, so
                // assigning an equal number leaves the flag as it was.
                if (!m_acctNum.Equals(value))
                    JourEditRec.Changed = true;

                // Stores the result of Clone() on the assigned value rather than the passed
                // instance itself.
                m_acctNum = (IAcctNum)(value).Clone();
            }
        }

        public string Comment
        {
            get
            {
                return m_comments;
            }
            set
            {
                if (m_comments != value)
                    JourEditRec.Changed = true;

                m_comments = value;
            }
        }

        public IBasicList JEntProjEdits
        {
            get
            {
                return m_JEntProjEdits;
            }
            set
            {
                // Replaces the whole list without touching JourEditRec.Changed, unlike the other
                // setters.
                m_JEntProjEdits = value;
            }
        }

        public int NumberOfProjLines
        {
            get
            {
                return JEntProjEdits.Count;
            }
        }


        #endregion

        #region Function

        public bool UpdateARAPForeignBalance(bool postLY, bool inHist)
        {
            Account acctID1 = new Account();
            Account clone;
            int intAcctID = 0;

            // Returns false with nothing posted for an invalid account number or zero home amount,
            // whereas UpdateAccountBalance returns true in that case.
            if (!AccountNum.IsValid() || HomeAmount.Zero())
            {
                return false;
            }
            AccountListRecMgr.Instance.FindAcctIdByAcctNum(AccountNum, ref intAcctID);
            acctID1.ID = intAcctID;
            if (!acctID1.Lock())
            {
                return false;
            }
            // The clone holds the account as read before Used is set, and is passed to
            // UpdateLedgerAndList as the earlier state.
            clone = (Account)acctID1.Clone();
            acctID1.Used = true;
            acctID1.UpdateLedgerAndList(clone);

            // Posts to the line's own department first, then again with department 0 when that ID
            // is non-zero, so the account-level total also moves. Example: department 5 posts to
            // (account, 5) and (account, 0); department 0 posts once.
            if (!UpdateForeignBalance(acctID1.AcctNum, AcctNum.GetDepartmentID(AccountNum), postLY, inHist))
                return false;

            if ((AcctNum.GetDepartmentID(AccountNum) != 0) &&
                (!UpdateForeignBalance(acctID1.AcctNum, 0, postLY, inHist)))
                return false;


            return true;
        }

        /*
         * Updates the balances and totals of the account
         * This includes the balances of the account or departmental account
         *
         * Do not call from gridview
         */
        public bool UpdateAccountBalance(bool checkForeign, bool postLY)
        {
            // Starts from home currency; only with multicurrency on and checkForeign set can
            // IsForeignAccount replace it with the account's currency.
            CurrencyInfo currency = Currencies.Instance.GetHomeCurrency();

            if (CompOther.Instance.UseMultiCurr)
            {
                if (checkForeign)
                {
                    AccountListRecMgr.Instance.IsForeignAccount(AccountNum, ref currency);
                }
            }

            // Nothing to post counts as success: an invalid number, a zero home amount, or a zero
            // foreign amount on a foreign account. So home 100 with foreign 0 on a foreign account
            // posts nothing and returns true.
            if (!AccountNum.IsValid() || HomeAmount.Zero() || (!currency.IsHome && ForeignAmount.Zero()))
            {
                return true;
            }

            Account account = new Account();
            AcctDeptRel acctDeptRel = new AcctDeptRel();
            bool updateDept;
            int intAcctID = 0;
            AccountListRecMgr.Instance.FindAcctIdByAcctNum(AccountNum, ref intAcctID);
            account.ID = intAcctID;
            if (!account.Lock())
            {
                return false;
            }

            // Runs after the account lock, so a failed allocation check returns false with the
            // account already locked.
            if (!IsAllocatedOkay(account))
                return false;
          
            // A non-zero department ID in the account number means the account-department relation
            // is locked and updated alongside the account.
            updateDept = (AcctNum.GetDepartmentID(AccountNum) != 0);
            if (updateDept)
            {
                acctDeptRel.AcctIntId = account.ID;
                acctDeptRel.DeptIntId = AcctNum.GetDepartmentID(AccountNum);
                if (!acctDeptRel.Lock())
                {
                    return false;
                }
            }
            // Only the last-year path can fail, on a second lock for the retained earnings
            // account; the this-year path has no failure result.
            if (postLY)
            {
                if (!UpdateBalanceLY(account, acctDeptRel, updateDept, currency))
                    return false;
            }
            else
            {
                UpdateBalanceTY(account, acctDeptRel, updateDept, currency);
            }

            // The account itself is saved inside the update methods through UpdateLedgerAndList;
            // only the department relation is saved here, after either path.
            if (updateDept)
            {
                acctDeptRel.Save();
            }
            return true;
        }

        /*
         * Date:01/99
         * Purpose: Determine if the account line is not empty.
         * Inputs: None
         * Return: True - if not an empty line
         *         False - if empty line
         */


        public bool NotEmptyAccountLine()
        {
            // A valid account number alone makes the line non-empty; without one, a non-zero home
            // amount still counts.
            if (!AccountNum.IsValid())
            {
                return HomeAmount.NotZero();
            }
            return true;
        }


        /*
         * Date: 12/98
         * Inputs: index - the line posistion
         * Outputs: none
         * Retruns: The project edit object at that postion
         */
        public JEntProjEdit GetJEntProjLineAtPosition(int ndx)
        {
            // Asserts 0 <= ndx < Count before indexing; the cast relies on the list holding only
            // JEntProjEdit items.
            SimplyAssert.IsTrue(ndx >= 0 && ndx < m_JEntProjEdits.Count, "Index is out of range.");
            return (JEntProjEdit)m_JEntProjEdits[ndx];
        }

        /*
         * Date: 12/98
         * Inputs: project id, amount, precentage
         * Outputs: none
         * Retruns: none
         */
        public void InsertJEntProjEdit(int projID, Money amount, double percent)
        {
            // Merges into the existing split for the same project when there is one, otherwise
            // appends a new split.
            JEntProjEdit projEdit = null;

            foreach (JEntProjEdit edit in m_JEntProjEdits)
            {
                if (edit.ProjectID == projID)
                {
                    projEdit = edit;
                    break;
                }
            }

            if (projEdit == null)
            {
                projEdit = new JEntProjEdit(JourEditRec);
                projEdit.ProjectID = projID;
                m_JEntProjEdits.Add(projEdit);
            }

            // A home-currency amount adds to HomeAmount only. A foreign one adds to ForeignAmount
            // and adds its conversion at JourEditRec.ExchRate to HomeAmount. Example: 50 foreign
            // at rate 1.3 adds 65 home.
            if(amount.Currency.IsHome)
                projEdit.HomeAmount += amount;
            else
            {
                projEdit.ForeignAmount += amount;
                projEdit.HomeAmount += new Money(amount.Amount * JourEditRec.ExchRate);
            }
      
            // Percent is overwritten, not summed like the amounts.
            projEdit.Percent = percent;

            // A split whose home total nets to zero is dropped; inserting -65 home after the
            // example above removes it.
            if (projEdit.HomeAmount.Zero())
                m_JEntProjEdits.Remove(projEdit);
        }

        /*
         * Date: 12/98
         * Inputs: project id, amount, precentage, isAmount - indicates if the insert is the project amounts
         * Outputs: none
         * Retruns: none
         */
        public void InsertJEntProjEdit(int projID, double amount, double percent, bool isAmount)
        {
            // Passes a zero foreign amount; isAmount decides whether amount is a home amount or a
            // percentage.
            InsertJEntProjEdit(projID, amount, new Money(0), percent, isAmount);
        }

        public void InsertJEntProjEdit(int projID, Money amount, Money frgnAmount, double percent)
        {
            // Always treats the value as a home amount, passing only its numeric Amount.
            InsertJEntProjEdit(projID, amount.Amount, frgnAmount, percent, true);
        }

        public void InsertJEntProjEdit(int projID, double amount, Money frgnAmount, double percent, bool isAmount)
        {
            bool found = false;
            JEntProjEdit newEdit;

            // Each removal inside this foreach is followed at once by break, so enumeration never
            // continues over the changed list.
            foreach (JEntProjEdit projEdit in m_JEntProjEdits)
            {
                if (projEdit.ProjectID == projID)
                {
                    bool removeIt;

                    if (isAmount)
                    {
                        // Amount mode adds to HomeAmount and marks the split for removal when the
                        // sum is zero.
                        removeIt = (projEdit.HomeAmount += new Money(amount)).Zero();
                    }
                    else
                    {
                        // Percent mode adds amount to Percent and removes the split when the sum,
                        // after DiscardDecs to 6 decimals, is 0. Example: inserting 25 then -25
                        // removes it.
                        removeIt = MiscDll.DiscardDecs((projEdit.Percent += amount), 6) == 0;
                    }
                    if (removeIt)
                    {
                        m_JEntProjEdits.Remove(projEdit);
                    }
                    else
                    {
                        // The foreign amount is added only to a split that is kept, in either
                        // mode.
                        projEdit.ForeignAmount += frgnAmount;
                    }

                    found = true;
                    break;
                }
            }

            if (!found)
            {
                newEdit = new JEntProjEdit(JourEditRec);
                newEdit.ProjectID = projID;

                // A new split in percent mode gets only ProjectID and Percent; the percent and
                // frgnAmount arguments are not used in that case.
                if (isAmount)
                {
                    newEdit.HomeAmount = new Money(amount);
                    newEdit.ForeignAmount = frgnAmount;
                    newEdit.Percent = percent;
                }
                else
                {
                    newEdit.Percent = amount;
                }

                m_JEntProjEdits.Add(newEdit);
            }
        }

        /*
         * Date: 12/98
         * Inputs: the line postion
         * Outputs: none
         * Retruns: none
         */
        public void RemoveJEntProjLineAtPostion(int ndx)
        {
            m_JEntProjEdits.RemoveAt(ndx);
        }

        /*
         * Date: 12/98
         * Inputs: none
         * Outputs: none
         * Retruns: The total amount belonging to this account line
         */
        public Money GetProjectTotalHome()
        {
            // Sums HomeAmount over every split; an empty list gives 0.
            Money retVal = new Money(0.0);

            foreach(JEntProjEdit projEdit in JEntProjEdits)
            {
                retVal = retVal + projEdit.HomeAmount;
            }
            return retVal;
        }

        public Money GetProjectTotalForeign()
        {
            CurrencyInfo currency = JourEditRec.Currency;
            double amount = 0.0;

            // Adds the raw Amount values and tags the total with the journal's currency, whatever
            // currency each split's ForeignAmount carries.
            foreach (JEntProjEdit projEdit in JEntProjEdits)
            {
                amount = amount + projEdit.ForeignAmount.Amount;
            }

            return new Money(amount, JourEditRec.Currency);
        }
        /*
         * Inputs: none
         * Outputs: none
         * Retruns: the total percentage belonging to this account line
         */
        public double GetProjectTotalPercent()
        {
            // A plain double sum without rounding; three splits of 33.33 give 99.99.
            double retVal = 0.0;

            foreach (JEntProjEdit projEdit in JEntProjEdits)
            {
                retVal = retVal + projEdit.Percent;
            }

            return retVal;
        }

        /// <summary>
        /// The new split shares this line's JourEditRec, so its setters mark the same journal as
        /// changed.
        /// </summary>
        protected JEntProjEdit CreateJEntProjEdit()
        {
            return new JEntProjEdit(JourEditRec);
        }

        /*
         * Finds the Account To Update in the ledger file.
         *
         *    If the Account is a revenue or expense account
         *    Use the Retained Earnings account from the linked accounts,
         *    with the department of the passed Account
         *
         *    Otherwise use the passed Account number
         */
        private IAcctNum AccountToUpdate()
        {
            // The result is compared with AccountNum in UpdateBalanceLY to decide whether a
            // different account must be looked up and locked.
            if (AccountRanges.Instance.IsRevOrExpAcct(AccountNum))
                return VersionFactoryDomainData.Instance.CreateAccountNum(LinkedAccounts.Instance.RetainedEarning.AcctNumAsID
                                                                                   , AcctNum.GetDepartmentID(AccountNum));

            return AccountNum;
        }

        /// <summary>
        /// Adds the line's amounts times factor to the start balances. The foreign department value
        /// goes through DiscardDecs at the currency's decimal places, while home amounts are added
        /// as Money. Nothing is saved here.
        /// </summary>
        private void UpdateStartBalanceTY(Account account, AcctDeptRel acctDeptRel,
                                          bool updateDept, CurrencyInfo currency, int factor)
        {
            if (!currency.IsHome)
            {
                account.FrgnStartBalance += (ForeignAmount * factor);
                if (updateDept)
                {
                    acctDeptRel.ForYts = MiscDll.DiscardDecs((acctDeptRel.ForYts + ((ForeignAmount.Amount) * factor)),
                                                            currency.DecPlace);
                }
            }
            account.StartBalance += (HomeAmount * factor);
            if (updateDept)
            {
                acctDeptRel.StartBalance += (HomeAmount * factor);
            }

        }

        private void UpdateBalanceLY(Account account, CurrencyInfo currency)
        {
            AcctDeptRel acctDeptRel = new AcctDeptRel();
            
            // Reads the line's own account into the passed object; the clone after it becomes the
            // earlier state for UpdateLedgerAndList.
            account.ReadAccountByAcctNumExists(AccountNum);
            bool updateDept = (AcctNum.GetDepartmentID(AccountNum) != 0);
            Account acctOldLedger = (Account)account.Clone();
            if (updateDept)
            {
                acctDeptRel.AcctIntId = account.ID;
                acctDeptRel.DeptIntId = AcctNum.GetDepartmentID(AccountNum);
                // Loaded rather than locked, since UpdateAccountBalance already locked this
                // relation with the same IDs.
                acctDeptRel.Load();
            }
            if (!currency.IsHome)
            {
                account.FrgnCurrentBalanceLY += ForeignAmount;
                if (updateDept)
                {
                    acctDeptRel.ForYtcLY = MiscDll.DiscardDecs(acctDeptRel.ForYtcLY + ForeignAmount.Amount,
                                                               currency.DecPlace);
                }
            }
            // Last-year home balances always change; the foreign ones only for a non-home
            // currency. Both account and relation are saved before this method returns.
            account.CurrentBalanceLY += HomeAmount;
            account.UsedLY = true;
            if (updateDept)
            {
                acctDeptRel.CurrentBalanceLY += HomeAmount;
                acctDeptRel.UsedLY = true;
            }
            account.UpdateLedgerAndList(acctOldLedger);
            if (updateDept)
            {
                acctDeptRel.Save();
            }
        }

        private bool UpdateBalanceLY(Account account, AcctDeptRel acctDeptRel,
                                    bool updateDept, CurrencyInfo currency)
        {
            UpdateBalanceLY(account, currency);
            // The department record was saved with its last-year changes; reread it so the later
            // save keeps them.
            if (updateDept)
                acctDeptRel.Load();
            // For a revenue or expense line this is the retained earnings account, which is looked
            // up and locked, with its department relation when it has one. Otherwise the
            // already-locked account is reused.
            IAcctNum acctNum = AccountToUpdate();
            bool newUpdateDept = updateDept;
            if (!acctNum.Equals(AccountNum))
            {
                int intAcctID = 0;
                AccountListRecMgr.Instance.FindAcctIdByAcctNum(acctNum, ref intAcctID);
                account.ID = intAcctID;
                if (!account.Lock())
                {
                    return false;
                }

                newUpdateDept = (AcctNum.GetDepartmentID(acctNum) != 0);
                if (newUpdateDept)
                {
                    acctDeptRel.AcctIntId = intAcctID;
                    acctDeptRel.DeptIntId = AcctNum.GetDepartmentID(acctNum);
                    if (!acctDeptRel.Lock())
                    {
                        return false;
                    }
                }
            }

            // The account is saved once, after both current and start balances change;
            // UpdateCurrentBalanceTY gets saveAcct false to avoid a separate earlier save.
            Account acctOldLedger = account.Clone() as Account;

            // Expense line: factor -1, so a home amount of 100 lowers the retained earnings
            // current and start balances by 100. Revenue and every other line use +1.
            int factor = PostLYUpdateFactor();

            UpdateCurrentBalanceTY(account, acctDeptRel, newUpdateDept, currency, factor, false);
            UpdateStartBalanceTY(account, acctDeptRel, newUpdateDept, currency, factor);
            
            account.UpdateLedgerAndList(acctOldLedger);  

            return true;
        }

        /*
         * On Exit: account and acctDeptRel objects retrieved and ready to be saved
         * Posting with dept: for acct && actDeRel
         * Posting without dept: for acct only
         *
         *  Which currency to use is passed in, because sometime I need to check with the account
         *  if it is foreign.  Anyway, we only update the foreign amount if the there the
         *  currency parameter isn't home, which will indicate to update the home balance.
         *
         *  UpdateCurrentBalanceTY takes an additional multiplier; this function
         *  sets it to one, to do its normal job.
         */
        private void UpdateBalanceTY(Account account, AcctDeptRel acctDeptRel,
                                     bool updateDept, CurrencyInfo currency)
        {
            UpdateCurrentBalanceTY(account, acctDeptRel, updateDept, currency, 1);
        }

        /*
         *  Which currency to use is passed in, because sometime I need to check with the account
         *  if it is foreign.  Anyway, we only update the foreign amount if the there the 
         *  currency parameter isn't home, which will indicate to update the home balance.
         */
        private void UpdateCurrentBalanceTY(Account account, AcctDeptRel acctDeptRel,
                                           bool updateDept, CurrencyInfo currency, int factor)
        {
            UpdateCurrentBalanceTY(account, acctDeptRel, updateDept, currency, factor, true);
        }

        private void UpdateCurrentBalanceTY(Account account, AcctDeptRel acctDeptRel,
                                           bool updateDept, CurrencyInfo currency,
                                           int factor, bool saveAcct)
        {
            // The clone is taken before any change, giving UpdateLedgerAndList the earlier state
            // when saveAcct is true.
            Account acctOldLedger = account.Clone() as Account;

            if (!currency.IsHome)
            {
                account.FrgnCurrentBalance += (ForeignAmount * factor);
                if (updateDept)
                {
                    acctDeptRel.ForYtc = MiscDll.DiscardDecs((acctDeptRel.ForYtc + ((ForeignAmount.Amount) * factor)),
                                                            currency.DecPlace);
                }
            }

            // Home balances always change; the foreign ones only for a non-home currency. Used is
            // set whatever the sign of the change.
            account.CurrentBalance += (HomeAmount * factor);
            account.Used = true;
            if (updateDept)
            {
                acctDeptRel.UsedTY = true;
                acctDeptRel.CurrentBalance += (HomeAmount * factor);
            }

            if (saveAcct)
                account.UpdateLedgerAndList(acctOldLedger);

        }

        private void UpdateCurrentBalanceTY(Account account, AcctDeptRel acctDeptRel, bool updateDept)
        {
            UpdateCurrentBalanceTY(account, acctDeptRel, updateDept, Currencies.Instance.GetHomeCurrency(), 1);
        }

        /*
         * Update the current and start balance of the foreign file.
         */
        private bool UpdateForeignBalance(AcctNum acctNum, int DeptID, bool postLY, bool inHist)
        {
            AcctFrgnBalance balance;

            // The balance record is keyed by account number, the journal's currency and the
            // department ID.
            balance = new AcctFrgnBalance(acctNum, JourEditRec.Currency, DeptID);

            if (!balance.Lock())
            {
                return false;
            }

            balance.CurrentBalHome += HomeAmount;
            balance.CurrentBalSrc += ForeignAmount;

            // Current balances always grow. Start balances also grow when posting last year or
            // into history, and last-year current balances only when posting last year. Example:
            // postLY false with inHist true updates current and start, not last year.
            if (postLY || inHist)
            {
                balance.StartBalHome += HomeAmount;
                balance.StartBalSrc += ForeignAmount;
            }

            if (postLY)
            {
                balance.CurrentBalHomeLY += HomeAmount;
                balance.CurrentBalSrcLY += ForeignAmount;
            }

            balance.Save();
            return true;
        }

        private bool IsAllocatedOkay(Account account)
        {
            if (SimplySystem.Instance.SharedMode)
            {
                // Checked only in shared mode; a line with splits on an account without Allocate
                // shows a ledger error with the account number and description, then returns
                // false.
                if (m_JEntProjEdits.Count > 0 && !account.Allocate)
                {
                    string message;

                    message = SimplyLanguage.Instance.GetString("io_error", "ACCTNOTALLOCATED");

                    account.PlayLedgerErrorMessage(SimplyMessageId.IO_ERROR_MESSAGE, message, account.GetAcctNumAndDesc());
                    return false;
                }
            }
            return true;
        }


        private int PostLYUpdateFactor()
        {
            // Returns -1 only for an expense account, meaning one in the revenue-or-expense range
            // that is not revenue; revenue and all other accounts give 1.
            if (AccountRanges.Instance.IsRevOrExpAcct(AccountNum))
            {
                if (!AccountRanges.Instance.IsRevenueAcct(AccountNum))
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            return 1;
        }

        #endregion

        #region ICloneable Members

        protected override void CopyTo(object obj)
        {
            JEntAcctEdit jobj = (JEntAcctEdit)obj;

            base.CopyTo(obj);
            jobj.m_acctNum = m_acctNum;
            jobj.m_comments = m_comments;
            // The project list goes through Clone, so adding or removing splits on the copy leaves
            // the source's list unchanged.
            jobj.m_JEntProjEdits = m_JEntProjEdits.Clone() as	IBasicList;
        }

        public object Clone()
        {
            // The constructor's default account number and one-split list are replaced by CopyTo;
            // the clone shares the source's JourEditRec.
            JEntAcctEdit clone = new JEntAcctEdit(JourEditRec);

            CopyTo(clone);

            return clone;
        }

        #endregion
    }
}
