using System;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.MiscFeatures
{
    /// <summary>
    /// This class requires calculations that are different for vendor ledger
    /// and a customer ledger. We are going to put calculations for each type
    /// of year end since this will be the most straight forward.
    /// </summary>
    public abstract class VendCustHistory : History 
    {
        /// <summary>
        /// Needed for determination of whether we are balanced or not.
        /// </summary>
        protected abstract IAcctNum PrepayAcctNum
        {
            get;
        }

        protected abstract IAcctNum APARAcctNum
        {
            get;
        }

        protected abstract VendCustHistoryDataService VCHistoryDataService
        {
            get;
        }
        
        #region History members....
        /// <summary>
        /// Required because A/P and A/R have pretty much the same
        /// logic in checking.
        /// </summary>
        /// <param name="acctNum">GL account to evaluate</param>
        /// <param name="balance">Balance from the Ledger to adjust</param>
        /// <returns></returns>
        protected abstract Money AdjustAcctBalance(IAcctNum acctNum, Money balance);

        protected override void HistCheckAndGetDiff(out double diff1, out double diff2, out double pdSubBal1, out double pdGLBal1, out double pdSubBal2, out double pdGLBal2)
        {
            diff1 = 0;
            diff2 = 0;
            pdSubBal1 = 0;
            pdGLBal1 = 0;
            pdGLBal2 = 0;
            pdSubBal2 = 0;

            // When IsReady is true the check is skipped. Every output stays 0, which callers treat
            // as no difference.
            if (this.IsReady == true)
            {
                return;
            }
            VendCustHistoryDataService vchDataService = VCHistoryDataService;
            double totalTrans = vchDataService.GetTotalTrans(false);
            double totalGstPstTransDeposits = vchDataService.GetTotalTrans(true);
            double totalTransHome = vchDataService.GetTotalTransHome(false);
            double totalGstPstTransHomeDeposits = vchDataService.GetTotalTransHome(true);

            // So... if prepayment is linked as a separate account from AR/AP we don't do the deposits into despoits
            // so that we don't get a double deposit amount. So, we only balance AR/AP with actual deposit.
            bool differentPrepayAcct = ((!PrepayAcctNum.Equals(APARAcctNum)) && (APARAcctNum.AcctNumAsID != 0));
            if (differentPrepayAcct == true)
            {
                // Deposits are left out here so they are not counted twice. For example, 1000 in
                // transactions plus 200 in home-currency transactions gives 1200.
                SubAmount = totalTrans + totalTransHome;
            }
            else
            {
                SubAmount = totalTrans + totalGstPstTransDeposits + totalTransHome + totalGstPstTransHomeDeposits;
            }
            pdSubBal1 = SubAmount;
            pdSubBal2 = totalGstPstTransDeposits + totalGstPstTransHomeDeposits;

            Account acct = new Account();
            // If the AP/AR account cannot be read, diff1 stays 0.
            if (acct.ReadAccountByAcctNum(APARAcctNum) == true)
            {
                Money subAmount = new Money(SubAmount);
                // Subledger minus general ledger. A subledger total of 1200 against a balance of
                // 1150 gives 50.
                diff1 = (subAmount - acct.CurrentBalance).Amount;
            }

            Money prepayBalance = new Money();            

            // If we don't have a different prepay acct then we need to accomodate for
            // deposits in the price of items.
            if (differentPrepayAcct == true)
            {
                Account prepayAct = new Account();                
                if (prepayAct.ReadAccountByAcctNum(PrepayAcctNum) == true)
                {
                    prepayBalance = AdjustAcctBalance(prepayAct.AcctNum, prepayAct.CurrentBalance);
                    // Deposit total minus the prepayment balance, after AdjustAcctBalance has
                    // adjusted that balance for the account.
                    diff2 = new Money(totalGstPstTransDeposits + totalGstPstTransHomeDeposits - prepayBalance.Amount).Amount;
                }
            }

            pdGLBal1 = acct.CurrentBalance.Amount;
            // Stays 0 when prepayments share the AP/AR account.
            pdGLBal2 = prepayBalance.Amount;
        }
        #endregion //History members....

        /// <summary>
        /// Calculate the total value from the transaction histories for balance owing.
        /// 
        /// This does not include the possibility of tax system layouts - so this follows
        /// from the cash accounting != true portion of the user guide.
        /// </summary>
        /// <returns>The total amount</returns>
        public double CalculatedTotalBalanceOwing()
        {
            // Runs the full check, which also resets SubAmount, and returns only the subledger
            // total.
            double diff1;
            double diff2;
            double pdSubBal1;
            double pdGLBal1;
            double pdSubBal2;
            double pdGLBal2;
            HistCheckAndGetDiff(out diff1, out diff2, out pdSubBal1, out pdGLBal1, out pdSubBal2, out pdGLBal2);

            return pdSubBal1;
        }
        
        /// <summary>
        /// Calculated totaled deposits left over in our subleder sub-total of accounts.
        /// </summary>
        /// <returns></returns>
        public double CalculatedTotalDeposits()
        {
            // Runs the full check and returns only the deposit subtotal.
            double diff1;
            double diff2;
            double pdSubBal1;
            double pdGLBal1;
            double pdSubBal2;
            double pdGLBal2;
            HistCheckAndGetDiff(out diff1, out diff2, out pdSubBal1, out pdGLBal1, out pdSubBal2, out pdGLBal2);

            return pdSubBal2;
        }

    }
}
