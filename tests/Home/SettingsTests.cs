using System;
using System.ComponentModel;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.ConnectionManagerService;
using SimplySDK.Setup.Settings;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// The company settings through the SDK's settings pages (SettingsSDK over the settings
    /// dialog's models) on a company CreateDBUtil made: values changed on the pages, saved, and read
    /// back after the company's settings are loaded afresh.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class SettingsTests
    {
        [Fact]
        public void SettingsChangedOnThePagesAreSavedAndReadBackFromAFreshLoad()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                new Company(1).Save();
                new CompOther(1).Save();
                new CompVC(1).Save();
                company.AddNamesAndTerminology();

                SettingsSDK settings = new SettingsSDK();
                settings.CompanySystemPage.UseCashBasisAccounting = true;
                settings.CompanySystemPage.CashAccountingDate = new SimplyDate(new DateTime(2026, 4, 1));
                settings.VendorOptionsPage.FirstAgingPeriod = 15;
                settings.VendorOptionsPage.SecondAgingPeriod = 45;
                settings.VendorOptionsPage.ThirdAgingPeriod = 75;
                settings.VendorOptionsPage.CalculateDiscountsBeforeTax = true;
                settings.VendorDutyPage.TrackDutyOnImportedItems = true;
                settings.VendorNamesPage.SetAdditionalInfoTitle(1, "Region");

                // Nothing reaches the company before the pages are saved.
                Assert.False(CompOther.Instance.IsCashAccounting);
                settings.Save();
                CancelEventArgs ok = new CancelEventArgs();
                settings.VendorNamesPage.NamesTerminologyModel.OnOKClicked(null, ok);
                Assert.False(ok.Cancel);

                company.ReloadSettings();
                SettingsSDK stored = new SettingsSDK();
                Assert.True(stored.CompanySystemPage.UseCashBasisAccounting);
                Assert.Equal(new DateTime(2026, 4, 1), stored.CompanySystemPage.CashAccountingDate.Date);
                Assert.Equal(15, stored.VendorOptionsPage.FirstAgingPeriod);
                Assert.Equal(45, stored.VendorOptionsPage.SecondAgingPeriod);
                Assert.Equal(75, stored.VendorOptionsPage.ThirdAgingPeriod);
                Assert.True(stored.VendorOptionsPage.CalculateDiscountsBeforeTax);
                Assert.True(stored.VendorDutyPage.TrackDutyOnImportedItems);
                Assert.Equal("Region", stored.VendorNamesPage.GetAdditionalInfoTitle(1));
                Assert.Equal(1, stored.VendorNamesPage.NumberOfAdditionalInfoTitlesInUse);
            }
        }
    }
}
