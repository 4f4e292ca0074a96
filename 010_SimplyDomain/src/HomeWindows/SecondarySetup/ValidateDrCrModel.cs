using System.Text;
using Simply.Domain.Utility;
using Simply.Domain.General;
using Simply.Domain.LedgersUtil;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer;

namespace Simply.Domain.HomeWindows.SecondarySetup
{
    /// <summary>
    /// Model that lets the user pick the account receiving the trial balance difference.
    /// </summary>
    public class ValidateDrCrModel : AcctSelectModel
    {
        /// <summary>
        /// Difference found when the dialog opens. OK recomputes it, so the amount posted reflects
        /// the totals at the moment OK is clicked.
        /// </summary>
        private double m_diff = 0;

        public ValidateDrCrModel()
        {
            // A zero AcctNumAsID means retained earnings is not linked. AccountInternalID then
            // stays 0, and OK will refuse to close until the user picks an account.
            if (LinkedAccounts.Instance.RetainedEarning.AcctNumAsID != 0)
            {
                AccountListRec currAcct = AccountListRecMgr.Instance.GetRecByAcctNum(LinkedAccounts.Instance.RetainedEarning);
                if (currAcct != null)
                {
                    AccountInternalID = currAcct.ID;
                }
            }

            CheckDebitsEqualToCredits(out m_diff);
        }
   
        /// <summary>
        /// Do not show Cancel button.
        /// </summary>
        public override bool ShowCancel
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Overridden base method.
        /// </summary>
        /// <returns></returns>
        public override string CreateIntroMessage()
        {
            return SimplyLanguage.Instance.GetString("Net_SecSetup", "NORETEARNINGSLINK");
        }


        /// <summary>
        /// Overridden base method. Called when Ok button clicked.
        /// Performs executions just before this dialog closes or comes down.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.OnOKClicked(sender, e);

            // The base sets e.Cancel when no valid account is chosen. IsDirty is always true in
            // the base, so this runs whenever the base accepted the choice.
            if (!e.Cancel && IsDirty)
            {
                double diff = 0;

                // Recomputed rather than reusing m_diff, so entries changed since the dialog
                // opened are included.
                CheckDebitsEqualToCredits(out diff);

                ApplyDifference(SelectedAcctNum, diff);
            }
        }

        /// <summary>
        /// Apply a difference to the opening balance of a general ledger account.
        /// </summary>
        /// <param name="acctInternalID">the internal ID for this acct list record</param>
        /// <param name="diff">amount needed to adjust</param>
        public static void ApplyDifference(IAcctNum acctInternalID, double diff)
        {
            double AcctBalLatest;
            double AcctBalDiff;
			
            // Ready the G/L account
            Account acct = new Account();
            acct.Load(AccountListRecMgr.Instance.FindListRecByAcctNum(acctInternalID).ID);

            // Keep the balances as they were before the adjustment. They are needed to measure
            // what was actually applied and to carry existing activity into the new current
            // balance.
            Account acctOrig = acct.Clone() as Account;
            
            // Get the difference in the value
            AcctBalDiff = GetDiffValueBasedOnGroup(diff, acct);

            //Adjust the value
            acct.AdjustStartBalance(new Money(MiscDll.DiscardDecs((acct.StartBalance.Amount + AcctBalDiff), acct.Currency.DecPlace)));            
               
            // The amount actually applied after rounding. For example, a start balance of 100.00
            // that becomes 95.00 gives -5.00.
            AcctBalLatest = MiscDll.DiscardDecs(acct.StartBalance.Amount - acctOrig.StartBalance.Amount, acct.Currency.DecPlace);

            // Calculate the current balance
			acctOrig.CurrentBalance = new Money(
                MiscDll.DiscardDecs((acct.StartBalance.Amount + 
                MiscDll.DiscardDecs((acctOrig.CurrentBalance.Amount - acctOrig.StartBalance.Amount), 
                    acct.Currency.DecPlace)), 
                        acct.Currency.DecPlace));

            // The current balance above is the new start balance plus the activity already posted
            // (old current minus old start). For example, start 100, current 130 and new start 95
            // give a current balance of 125. The new start balance is copied over only after that.
            acctOrig.StartBalance = acct.StartBalance;

            // And the same for last year...
            if ((CompOther.Instance.HaveLYCalendar) && (AcctBalLatest != 0) && (!CompOther.Instance.ClearedJE))
            {
				// Last-year balances move by the same applied amount. This happens only with a
				// last-year calendar, a nonzero change, and ClearedJE false.
				acctOrig.CurrentBalanceLY = new Money(MiscDll.DiscardDecs(acctOrig.CurrentBalanceLY.Amount + AcctBalLatest, acct.Currency.DecPlace));
				acctOrig.StartBalanceLY = new Money(MiscDll.DiscardDecs(acctOrig.StartBalanceLY.Amount + AcctBalLatest, acct.Currency.DecPlace));
            }

            // Save changes
			acct.UpdateLedgerAndStatus(acctOrig);
            // Reload the record list after saving so that the observers below show the new
            // balance.
            SADataSync.ReloadLSTRecord(0, true);
            
            //Refresh gl register page and account list visibility
            AccountLedgerObserver.Instance.OnLedgerAnyChange();
            AccountListGridViewObserver.Instance.OnLedgerAnyChange();
        }

        /// <summary>
        /// Check if debits equal credits on the trial balance.
        /// </summary>
        /// <param name="diff">out value with the difference</param>
        /// <returns>whether they are equal</returns>
        public static bool CheckDebitsEqualToCredits(out double diff)
        {
            double nTotalDebits = 0;
            double nTotalCredits = 0;
            
            AccountRange RevenueAccountRange = AccountRanges.Instance.RevenueAccountRange;
            AccountRange ExpenseAccountRange = AccountRanges.Instance.ExpenseAccountRange;
            AccountRange AssetAccountRange = AccountRanges.Instance.AssetAccountRange;
            AccountRange LiabilityAccountRange = AccountRanges.Instance.LiabilityAccountRange;
            AccountRange EquityAccountRange = AccountRanges.Instance.EquityAccountRange;

            AcctNum tmp = AssetAccountRange.StartAcctNum;
            AccountDataService.GetTotalDbCrHist(out nTotalDebits,
                                                out nTotalCredits,
                                                tmp.AcctNumAsID,
                                                AssetAccountRange.EndAcctNum.AcctNumAsID,
                                                LiabilityAccountRange.StartAcctNum.AcctNumAsID,
                                                LiabilityAccountRange.EndAcctNum.AcctNumAsID,
                                                EquityAccountRange.StartAcctNum.AcctNumAsID,
                                                EquityAccountRange.EndAcctNum.AcctNumAsID,
                                                RevenueAccountRange.StartAcctNum.AcctNumAsID,
                                                RevenueAccountRange.EndAcctNum.AcctNumAsID,
                                                ExpenseAccountRange.StartAcctNum.AcctNumAsID,
                                                ExpenseAccountRange.EndAcctNum.AcctNumAsID);
            // GetTotalDbCrHist hands back the credits first, so nTotalDebits holds the credits and
            // nTotalCredits the debits: this is debits minus credits, rounded to home-currency
            // decimals. Debits of 1000.50 and credits of 1000.00 give 0.50, the credit that is
            // missing (the setup posts a positive difference as a credit).
            diff = MiscDll.DiscardDecs(nTotalCredits - nTotalDebits, Currencies.Instance.GetHomeCurrencyDec());
            // Exact comparison is reliable here because both sides were rounded to the currency's
            // decimal places first.
            return diff == 0;
        }
    }
}
