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
                company.AddBooks();
                company.AddAccount(Cash, "Cash", 1000);
                company.AddAccount(Loan, "Bank Loan", 600);
                company.AddAccount(RetainedEarnings, "Retained Earnings", 0);

                // Debits 1000 against credits 600: a credit of 400 is missing (a positive
                // difference is the credit the setup posts to the chosen account).
                double diff;
                Assert.False(ValidateDrCrModel.CheckDebitsEqualToCredits(out diff));
                Assert.Equal(400, diff);

                Assert.Equal(3, AccountListRecMgr.Instance.ListCollection.Count);
                ValidateDrCrModel.ApplyDifference(new AcctNum(RetainedEarnings), diff);
                Account stored = new Account();
                Assert.True(stored.Load(AccountListRecMgr.Instance.FindListRecByAcctNum(new AcctNum(RetainedEarnings)).ID));
                Assert.Equal(400, stored.StartBalance.Amount);
                Assert.True(ValidateDrCrModel.CheckDebitsEqualToCredits(out diff));
                Assert.Equal(0, diff);
            }
        }
    }
}
