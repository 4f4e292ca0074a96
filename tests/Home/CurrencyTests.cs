/*
 * Tests how foreign currencies behave on a freshly created company. Each test opens a HomeCompany,
 * turns multi-currency on and saves a second currency through AddCurrency, then drives domain
 * models directly. The rate test swaps SimplySystem's alert for a RecordingAlert, so refused
 * inputs can be read back as message ids and texts, and it puts the previous alert back in a
 * finally block. The bank test saves linked-account and foreign-bank rows before asking for
 * default bank accounts. The balance test saves the foreign balance rows a journal line posts into
 * before posting that line.
 */
using System;
using System.ComponentModel;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.CompanySettings;
using Simply.Domain.CurrencyUtils;
using Simply.Domain.Utility;
using Xunit;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// A foreign currency's exchange rates through the rate dialogs (NewExchRateModel,
    /// ExchRatePickerModel: tCurrExR) and the bank account a payment in it defaults to
    /// (LinkedAccountsUtil: tFrgnBnk), on a company CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CurrencyTests
    {
        /// <summary>
        /// Two rate dates a month apart: the rate test stores a rate on each, and a lookup on a
        /// later day must find the second date's rate.
        /// </summary>
        private static readonly DateTime March = new DateTime(2026, 3, 1);
        private static readonly DateTime April = new DateTime(2026, 4, 1);

        [Fact]
        public void ExchangeRatesAreSavedChangedAndReadBack()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                CurrencyInfo usd = AddCurrency();
                // The alert is replaced before any model runs, so validation messages land in
                // alert.Stops and alert.Texts instead of a dialog; the old one is kept for the
                // finally block.
                RecordingAlert alert = new RecordingAlert();
                IAlert before = SimplySystem.Instance.AlertInstance;
                SimplySystem.Instance.AlertInstance = alert;
                try
                {
                    // A new rate of 0 is refused; a real one is stored for its date.
                    NewExchRateModel newRate = new NewExchRateModel(0, usd, March, "");
                    newRate.SaveRate = true;
                    CancelEventArgs ok = new CancelEventArgs();
                    // A null sender is enough here; the handler reports refusal by setting Cancel,
                    // which with a rate of 0 comes back true.
                    newRate.OnOKClicked(null, ok);
                    Assert.True(ok.Cancel);
                    // Single fails unless exactly one stop alert has been raised so far, so a
                    // second message from the same click would also fail the test.
                    Assert.Equal(SimplyMessageId.CurrencyRateError, Assert.Single(alert.Stops));
                    Assert.Equal("The exchange rate cannot be zero. Enter an exchange rate.", Assert.Single(alert.Texts));
                    newRate.ExchangeRate = 1.35;
                    ok = new CancelEventArgs();
                    newRate.OnOKClicked(null, ok);
                    Assert.False(ok.Cancel);

                    // The rate list: the stored rate and an empty line; the rate changed and one
                    // added, a repeated date refused.
                    ExchRatePickerModel picker = new ExchRatePickerModel(usd);
                    // Worked count: one stored rate (1.35 on the March date) plus the blank line
                    // for a new entry gives 2; after the April rate is added and saved, the
                    // reopened list has 3.
                    Assert.Equal(2, picker.RateLines.Count);
                    ExchRateGridLine march = (ExchRateGridLine)picker.RateLines[0];
                    Assert.Equal(1.35, march.Rate);
                    // The changed rate is written only when the picker's OK handler runs below;
                    // the read-back shows it stored as 1.3712346, rounded to seven decimal places.
                    march.Rate = 1.3712345678;
                    ExchRateGridLine added = (ExchRateGridLine)picker.RateLines[1];
                    // The March date on the blank line collides with the existing March rate, so
                    // the handler marks the edit invalid and raises a second stop alert; that is
                    // Texts[1] because Texts[0] holds the zero-rate message.
                    GridValidEventArgs date = new GridValidEventArgs(added, March);
                    picker.Date_AfterEdit(null, date);
                    Assert.False(date.Valid);
                    Assert.Equal("There is already an exchange rate for this date. Enter a different date.", alert.Texts[1]);
                    // A date with no rate is accepted; the line then takes 1.4, and the OK click
                    // stores both the changed March rate and the new April one.
                    picker.Date_AfterEdit(null, new GridValidEventArgs(added, April));
                    added.Rate = 1.4;
                    ok = new CancelEventArgs();
                    picker.OnOKClicked(null, ok);
                    Assert.False(ok.Cancel);

                    ExchRatePickerModel stored = new ExchRatePickerModel(usd);
                    Assert.Equal(3, stored.RateLines.Count);
                    Assert.Equal(1.3712346, Currencies.GetExactExchRate(usd, March).ExchRate);
                    // The closest-rate lookup for a day after the April rate returns that rate,
                    // 1.4, since no stored rate is nearer.
                    Assert.Equal(1.4, Currencies.GetClosestExchRateRec(usd, new DateTime(2026, 4, 20)).ExchRate);
                }
                finally
                {
                    // Runs even when an assertion throws, so the recording alert never outlives
                    // this test.
                    RecordingAlert.PutBack(before);
                }
            }
        }

        [Fact]
        public void APaymentInAForeignCurrencyDefaultsToItsOwnBank()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                CurrencyInfo usd = AddCurrency();
                LinkedAccountsLine accounts = new LinkedAccountsLine(1, 1);
                // Both cash fields on this linked-account line get the same account, so the
                // expected 10600000 holds whichever of the two the default lookup reads.
                accounts.AcNcashV = 10600000;
                accounts.AcNcashC = 10600000;
                accounts.Save();
                new LinkedAccountsLine(1, 2).Save();
                // A foreign bank row exists only for first argument 1 and the dollar currency id;
                // the lookup with 2 and dollars finds none and falls back to the linked account.
                ForeignBank bank = new ForeignBank(1, usd.ID);
                bank.AcctId = 10700000;
                bank.Save();

                // Payables in dollars go to the dollar bank; home-currency payables and dollar
                // receivables (no foreign bank) to the linked bank.
                Assert.Equal(10700000, LinkedAccountsUtil.GetDefaultBankAccountId(1, usd.ID).AcctNumAsID);
                Assert.Equal(10600000, LinkedAccountsUtil.GetDefaultBankAccountId(1, CompOther.Instance.HomeCurrencyID).AcctNumAsID);
                Assert.Equal(10600000, LinkedAccountsUtil.GetDefaultBankAccountId(2, usd.ID).AcctNumAsID);
            }
        }

        [Fact]
        public void AForeignReceivableOnADepartmentAddsToEachForeignBalanceOnce()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                // Books and the receivable account come first, so the journal line below has an
                // account number to post to.
                company.AddBooks();
                company.AddAccount(12000000, "Accounts Receivable", 0);
                CurrencyInfo usd = AddCurrency();
                // the dollar balances of the receivable account and of its department 1, as the account ledger makes them
                new AcctFrgnBalance(new AcctNum(12000000), usd, 0).Save();
                new AcctFrgnBalance(new AcctNum(12000000), usd, 1).Save();
                JourEdit entry = new JourEdit();
                entry.Currency = usd;
                entry.ExchRate = 1.25;
                // Worked numbers: 100 dollars at a rate of 1.25 is 125 in home currency, passed as
                // the home amount; the line targets department 1 of account 12000000.
                JEntAcctEdit line = entry.UpdateJEntAcct(new AcctNumDeptID(12000000, 1), new Money(125), new Money(100, usd), false, false, true);
                // Afterwards each of the two balance rows saved above should hold the 100 dollars
                // exactly once, neither the account row doubled nor the department row skipped.
                Assert.True(line.UpdateARAPForeignBalance(false, false));

                // the account's own foreign balance and its department's, 100 dollars each
                AcctFrgnBalance account = new AcctFrgnBalance();
                Assert.True(account.Load(new AcctNum(12000000), usd, 0));
                Assert.Equal(100, account.CurrentBalSrc.Amount);
                AcctFrgnBalance department = new AcctFrgnBalance();
                Assert.True(department.Load(new AcctNum(12000000), usd, 1));
                Assert.Equal(100, department.CurrentBalSrc.Amount);
                // The department's home balance confirms the rate: 100 × 1.25 = 125.
                Assert.Equal(125, department.CurrentBalHome.Amount);
            }
        }

        /// <summary>Multi-currency on: a foreign currency (returned) beside the home currency the new company holds.</summary>
        private static CurrencyInfo AddCurrency()
        {
            // Multi-currency is switched on and saved before the currency is saved.
            CompOther.Instance.UseMultiCurr = true;
            CompOther.Instance.Save();
            CurrencyInfo usd = NewCurrency("USD", "United States Dollars");
            usd.Save();
            // The tests depend on usd being foreign, so the saved id must differ from the home
            // currency's.
            Assert.NotEqual(CompOther.Instance.HomeCurrencyID, usd.ID);
            return usd;
        }

        private static CurrencyInfo NewCurrency(string code, string description)
        {
            CurrencyInfo currency = new CurrencyInfo();
            currency.CurrCode = code;
            currency.Description = description;
            currency.DecPlace = 2;
            return currency;
        }
    }
}
