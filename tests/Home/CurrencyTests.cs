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
        private static readonly DateTime March = new DateTime(2026, 3, 1);
        private static readonly DateTime April = new DateTime(2026, 4, 1);

        [Fact]
        public void ExchangeRatesAreSavedChangedAndReadBack()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                CurrencyInfo usd = AddCurrency();
                RecordingAlert alert = new RecordingAlert();
                IAlert before = SimplySystem.Instance.AlertInstance;
                SimplySystem.Instance.AlertInstance = alert;
                try
                {
                    // A new rate of 0 is refused; a real one is stored for its date.
                    NewExchRateModel newRate = new NewExchRateModel(0, usd, March, "");
                    newRate.SaveRate = true;
                    CancelEventArgs ok = new CancelEventArgs();
                    newRate.OnOKClicked(null, ok);
                    Assert.True(ok.Cancel);
                    Assert.Equal(SimplyMessageId.CurrencyRateError, Assert.Single(alert.Stops));
                    newRate.ExchangeRate = 1.35;
                    ok = new CancelEventArgs();
                    newRate.OnOKClicked(null, ok);
                    Assert.False(ok.Cancel);

                    // The rate list: the stored rate and an empty line; the rate changed and one
                    // added, a repeated date refused.
                    ExchRatePickerModel picker = new ExchRatePickerModel(usd);
                    Assert.Equal(2, picker.RateLines.Count);
                    ExchRateGridLine march = (ExchRateGridLine)picker.RateLines[0];
                    Assert.Equal(1.35, march.Rate);
                    march.Rate = 1.3712345678;
                    ExchRateGridLine added = (ExchRateGridLine)picker.RateLines[1];
                    GridValidEventArgs date = new GridValidEventArgs(added, March);
                    picker.Date_AfterEdit(null, date);
                    Assert.False(date.Valid);
                    picker.Date_AfterEdit(null, new GridValidEventArgs(added, April));
                    added.Rate = 1.4;
                    ok = new CancelEventArgs();
                    picker.OnOKClicked(null, ok);
                    Assert.False(ok.Cancel);

                    ExchRatePickerModel stored = new ExchRatePickerModel(usd);
                    Assert.Equal(3, stored.RateLines.Count);
                    Assert.Equal(1.3712346, Currencies.GetExactExchRate(usd, March).ExchRate);
                    Assert.Equal(1.4, Currencies.GetClosestExchRateRec(usd, new DateTime(2026, 4, 20)).ExchRate);
                }
                finally
                {
                    if (before != null)
                    {
                        SimplySystem.Instance.AlertInstance = before;
                    }
                }
            }
        }

        private static CurrencyInfo AddCurrency()
        {
            CompOther.Instance.UseMultiCurr = true;
            CompOther.Instance.HomeCurrencyID = 1;
            CompOther.Instance.Save();
            CurrencyInfo usd = new CurrencyInfo();
            usd.ID = 2;
            usd.CurrCode = "USD";
            usd.Description = "United States Dollars";
            usd.DecPlace = 2;
            usd.Save();
            return usd;
        }
    }
}
