using System;
using System.Text;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;

namespace Simply.Domain.MiscFeatures
{
    public class CustHistory : VendCustHistory
    {
        private VendCustHistoryDataService m_dataService;

        public CustHistory()
        {
            m_dataService = new CustHistoryDataService();
        }

        /// <summary>
        /// Returns a string for the module name.
        /// </summary>
        protected override string ModuleString
        {
            get { return SimplyLanguage.Instance.GetString("Compwind", "COMPRECL"); }
        }

        /// <summary>
        /// Returns a reference to the data service.
        /// </summary>
        protected override VendCustHistoryDataService VCHistoryDataService
        {
            get { return m_dataService; }
        }

        /// <summary>
        /// Returns an account number for the prepayments account.
        /// </summary>
        protected override IAcctNum PrepayAcctNum
        {
            get { return Sage.Simply.Domain.Entities.LinkedAccounts.Instance.AcNPrePayment; }
        }

        /// <summary>
        /// Returns an account number for AR.
        /// </summary>
        protected override IAcctNum APARAcctNum
        {
            get { return Sage.Simply.Domain.Entities.LinkedAccounts.Instance.AccountReceivable; }
        }

        /// <summary>
        /// Specifies whether or not the Customer module is ready.  
        /// </summary>
        protected override bool IsReady
        {
            get { return Company.Instance.ReadyCEN; }
        }

        /// <summary>
        /// Specifies how to adjust the balance, according to the account type.
        /// </summary>
        /// <param name="acctNum">Account number.</param>
        /// <param name="balance">Starting balance.</param>
        /// <returns>Returns the proper balance for the account.</returns>
        protected override Money AdjustAcctBalance(IAcctNum acctNum, Money balance)
        {
            Sage.Simply.Domain.Entities.AccountRanges ranges = Sage.Simply.Domain.Entities.AccountRanges.Instance;
            // Accounts that are not debit type have the sign of the amount flipped. The passed
            // Money is changed in place and also returned.
            if (!ranges.IsDebitType(acctNum))
                balance.Amount = -balance.Amount;
            return balance;
        }

        //Gets the name to set in the history dialog, based on the amounts in the dlg.
        //A prepayment amount gives the prepaid account name, otherwise the receivables name.
        public override String GetHistAccountName(double diff1, double diff2)
        {
            // Any nonzero prepayment amount selects the prepaid account name; diff1 is not used.
            bool niPrepay = (diff2 != 0);
            string histAccountName;

            if (niPrepay)
                histAccountName = SimplyLanguage.Instance.GetString("Setup", "SUPREPAIDCEN");
            else //==0
                histAccountName = SimplyLanguage.Instance.GetString("Setup", "SUSUBSIDREC");
            return histAccountName;
        }
    }
}
