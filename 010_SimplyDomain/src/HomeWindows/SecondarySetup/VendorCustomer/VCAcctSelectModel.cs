using System;
using System.Text;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Ledgers;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;

namespace Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer
{
    /// <summary>
    /// This class derives from the <see cref="AcctSelectModel"/> and
    /// is intended to be used only to set the balance versus offset 
    /// in the Secondary Setup for the Vendor and Customer modules.
    /// </summary>
    public class VCAcctSelectModel : AcctSelectModel
    {
        double m_total;
        IAcctNum m_arapAcctNum;
        string m_arapAcctName;

        /// <summary>
        /// Constructor with total balance and name and account number 
        /// of the AR or AP account.
        /// </summary>
        /// <param name="total">Total balance with the AR or AP account.</param>
        /// <param name="arapAcctNum">Account number of the AR or AP account.</param>
        /// <param name="arapAcctName">Account name of the AR or AP account.</param>
        public VCAcctSelectModel(double total, IAcctNum arapAcctNum, string arapAcctName)
        {
            m_total = total;
            m_arapAcctNum = arapAcctNum;
            m_arapAcctName = arapAcctName;
        }

        /// <summary>
        /// Create the intro message.
        /// </summary>
        /// <returns>Intro message of the dialog.</returns>
        public override string CreateIntroMessage()
        {
            string introMessage = SimplyLanguage.Instance.GetString("NET_SecSetup", "SS_SELECT_BAL_OWE");
            introMessage = String.Format(introMessage, m_arapAcctName);
            return introMessage;
        }

        /// <summary>
        /// Override the on OK clicked event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Cancel event argument.</param>
        public override void OnOKClicked(object sender, 
			System.ComponentModel.CancelEventArgs e)
        {
            // The base handler runs first so IsDirty and SelectedAcctNum reflect the dialog's
            // final state before any balance is moved.
            base.OnOKClicked (sender, e);
			if (IsDirty)
			{
                // Moves the whole total onto the chosen account and the AR or AP account; nothing
                // changes when the selection was left untouched.
                ApplyBalance(m_total, SelectedAcctNum, m_arapAcctNum);
            }
        }

        /// <summary>
        /// Apply the balance given between the two accounts given.
        /// </summary>
        /// <param name="diff">Difference to balance.</param>
        /// <param name="retainedEarningAcctNum">First account number to balance.</param>
        /// <param name="arapAcctNum">Second account number to balance</param>
        public static void ApplyBalance(double diff, IAcctNum retainedEarningAcctNum, IAcctNum arapAcctNum)
        { 
            // Get the account ledgers.
            int id = 0;
            AccountLedgerModel retainedEarningAcctLedModel = new AccountLedgerModel();
			// The same id variable is reused for both lookups, so each lookup must finish loading
			// its ledger before the next one overwrites it.
			AccountListRecMgr.Instance.FindAcctIdByAcctNum(retainedEarningAcctNum, ref id);
            retainedEarningAcctLedModel.LoadLedgerRecByID(id);
            
			AccountLedgerModel arapAcctLedModel = new AccountLedgerModel();			
			AccountListRecMgr.Instance.FindAcctIdByAcctNum(arapAcctNum, ref id);
			arapAcctLedModel.LoadLedgerRecByID(id);

			// Get the minimum amount that has to be set
			double newBalance = GetDiffValueBasedOnGroup(diff, 
			    (retainedEarningAcctLedModel.Ledger as Account));
			
			// The offset has to be negated.
			double addOfset = GetDiffValueBasedOnGroup(-1, 
			     (arapAcctLedModel.Ledger as Account));
			// The result is the retained-earnings adjustment signed for its account group, then
			// flipped by the sign the AR or AP account's group gives to -1. Example: diff 100 with
			// a group factor of 1 and an offset factor of -1 yields -100.
			newBalance = newBalance * addOfset;			    

			// Modify the ledgers.
			Account arapAcct = arapAcctLedModel.Ledger as Account;
			Account retainedEarningAcct = retainedEarningAcctLedModel.Ledger as Account;
			
			// The AR or AP account takes diff unchanged, while the other account takes the
			// sign-adjusted amount computed above.
			arapAcct.AdjustStartBalance(arapAcct.StartBalance
			    + new Money(diff));
			retainedEarningAcct.AdjustStartBalance(retainedEarningAcct.StartBalance
			    + new Money(newBalance));
			
			// Both ledgers are saved before the legacy list record is reloaded, so the reload sees
			// the two adjusted start balances together.
			retainedEarningAcctLedModel.SaveCurrentLedger();
			arapAcctLedModel.SaveCurrentLedger();
			
			// make sure everything is balanced.
			Sage.Simply.InteropToLegacy.SADataSync.ReloadLSTRecord(0, true );
        }

        /// <summary>
        /// Create the account list filter for the two different additional account selection types of Vendor and Customer.
        /// </summary>
        /// <returns>Returns an additional account list record filter with the given account number excluded.</returns>
        protected override AcctListRecFilter CreateAcctListFilter()
        {
            // The AR or AP account itself is filtered out, so it cannot be picked as its own
            // offset.
            return new AdditionalAcctListRecFilter(m_arapAcctNum);
        }
    }
}
