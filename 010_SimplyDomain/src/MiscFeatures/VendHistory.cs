/*
 * The vendor, or payables, version of VendCustHistory. It supplies a history data service created
 * once per instance, the localized module name, the payables and purchase-prepayment linked
 * accounts, and the ReadyVEN flag.
 */
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Simply.Domain.MiscFeatures
{
    public class VendHistory : VendCustHistory
    {
        private VendHistoryDataService m_dataService;

        public VendHistory()
        {
            m_dataService = new VendHistoryDataService();
        }

        #region Overrides

        protected override string ModuleString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Compwind", "COMPPAYL");
            }
        }

        protected override VendCustHistoryDataService VCHistoryDataService
        {
            get { return m_dataService; }
        }

        protected override IAcctNum PrepayAcctNum
        {
            get { return LinkedAccounts.Instance.AcNPrePaymentPUJ; }
        }

        protected override IAcctNum APARAcctNum
        {
            get { return LinkedAccounts.Instance.AccountPayable; }
        }

        protected override bool IsReady
        {
            get { return Company.Instance.ReadyVEN; }
        }

        /// <summary>
        /// The sign of balance.Amount is flipped for debit-type accounts before the balance is
        /// returned. For example, 500.00 on a debit-type account comes back as -500.00, and a
        /// credit-type account keeps 500.00.
        /// </summary>
        protected override Money AdjustAcctBalance(IAcctNum acctNum, Money balance)
        {
            // Ref #15742
            AccountRanges ranges = AccountRanges.Instance;

            // Use account type to determine if we should negate the balance
            if (ranges.IsDebitType(acctNum))
            {
                balance.Amount = -balance.Amount;
            }

            return balance;
        }

        /// <summary>
        /// Only diff2 is checked, and diff1 is ignored. A diff2 of 12.5 selects the prepaid-vendor
        /// label, while a diff2 of exactly 0.0 selects the subsidiary-payable label.
        /// </summary>
        public override string GetHistAccountName(double diff1, double diff2)
        {
            bool bAcFlag2 = !(diff2 == 0.0);

            string sHistStr;
            if (bAcFlag2)
            {
                // Account 2
                sHistStr = SimplyLanguage.Instance.GetString("Setup", "SUPREPAIDVEN");
            }
            else
            {
                // Account 1
                sHistStr = SimplyLanguage.Instance.GetString("Setup", "SUSUBSIDPAY");
            }

            return sHistStr;
        }

        #endregion
    }
}
