using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.HomeWindows.SecondarySetup;
using Xunit;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// Opening balances of a company being set up (tAccount dYts) and the debit/credit check of
    /// the opening-balance setup (ValidateDrCrModel), on a company CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class OpeningBalanceTests
    {
        private const int Cash = 10600000;
        private const int Loan = 21000000;
        private const int RetainedEarnings = 35600000;

        [Fact]
        public void AnImbalanceIsReportedAndItsDifferenceAppliedToTheChosenAccount()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                CompOther other = new CompOther(1);
                other.AcctNumLen = 4;
                other.Save();
                CompShared shared = new CompShared(1);
                shared.SessionDate = new System.DateTime(2026, 1, 1);
                shared.Save();
                AccountRanges.Instance.SetDefaultAcctClassRanges();
                int rangeId = 0;
                foreach (AccountRange range in AccountRanges.Instance.Settings)
                {
                    range.Id = ++rangeId;
                }
                AccountRanges.Instance.SaveSetting();
                AddAccount(Cash, "Cash", 1000);
                AddAccount(Loan, "Bank Loan", 600);
                AddAccount(RetainedEarnings, "Retained Earnings", 0);

                // Debits 1000 against credits 600: a credit of 400 is missing (a positive
                // difference is the credit the setup posts to the chosen account).
                double diff;
                Assert.False(ValidateDrCrModel.CheckDebitsEqualToCredits(out diff));
                Assert.Equal(400, diff);

                // The accounts were saved as entities, not through the ledger, so the account list
                // the program keeps is read again.
                AccountListRecMgr.Instance.ReloadRecords();
                Assert.Equal(3, AccountListRecMgr.Instance.ListCollection.Count);
                ValidateDrCrModel.ApplyDifference(new AcctNum(RetainedEarnings), diff);
                Account stored = new Account();
                Assert.True(stored.Load(AccountListRecMgr.Instance.FindListRecByAcctNum(new AcctNum(RetainedEarnings)).ID));
                Assert.Equal(400, stored.StartBalance.Amount);
                Assert.True(ValidateDrCrModel.CheckDebitsEqualToCredits(out diff));
                Assert.Equal(0, diff);
            }
        }

        private static void AddAccount(int number, string name, double openingBalance)
        {
            Account account = new Account();
            account.ID = account.LockNextPID();
            account.AcctNum = new AcctNum(number);
            account.Name = name;
            account.StartBalance = new Money(openingBalance);
            account.CurrentBalance = new Money(openingBalance);
            account.Save();
        }
    }
}
