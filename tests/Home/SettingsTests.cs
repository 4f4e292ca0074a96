/*
 * Sets company options through the SDK's settings pages, saves them, and reads them back through a
 * new SettingsSDK after the company settings are reloaded. The pages hold their values in memory
 * until they are saved. The option, system and duty pages are written by Save, and each names page
 * by its terminology model's OK. The duty account is given by name, so the account must exist and
 * the account list must be reloaded before the stored name can be read back.
 */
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
        /// <summary>
        /// Number under which the duty account is added; the duty page refers to that account only
        /// by its name.
        /// </summary>
        private const int ImportDuty = 26500000;

        [Fact]
        public void SettingsChangedOnThePagesAreSavedAndReadBackFromAFreshLoad()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                company.AddBooks();
                company.AddAccount(ImportDuty, "Import Duty Payable", 0);

                SettingsSDK settings = new SettingsSDK();
                settings.CompanySystemPage.UseCashBasisAccounting = true;
                settings.CompanySystemPage.CashAccountingDate = new SimplyDate(new DateTime(2026, 4, 1));
                settings.VendorOptionsPage.FirstAgingPeriod = 15;
                settings.VendorOptionsPage.SecondAgingPeriod = 45;
                settings.VendorOptionsPage.ThirdAgingPeriod = 75;
                settings.VendorOptionsPage.CalculateDiscountsBeforeTax = true;
                settings.VendorDutyPage.TrackDutyOnImportedItems = true;
                settings.VendorDutyPage.ImportDutyAccount = "Import Duty Payable";
                // Additional info titles are numbered from 1, so this sets the first vendor title.
                settings.VendorNamesPage.SetAdditionalInfoTitle(1, "Region");

                // Nothing reaches the company before the pages are saved.
                Assert.False(CompOther.Instance.IsCashAccounting);
                settings.Save();
                // One args object serves all five OK clicks, so a Cancel set by any click would
                // stay set and fail the final check.
                CancelEventArgs ok = new CancelEventArgs();
                settings.VendorNamesPage.NamesTerminologyModel.OnOKClicked(null, ok);
                Assert.False(ok.Cancel);
                // Each names page is saved by its own OK, one after another.
                settings.CustomerNamesPage.SetAdditionalInfoTitle(2, "Territory");
                settings.CustomerNamesPage.NamesTerminologyModel.OnOKClicked(null, ok);
                settings.PayrollNamesPage.SetAdditionalInfoTitle(1, "Badge");
                settings.PayrollNamesPage.NamesTerminologyModel.OnOKClicked(null, ok);
                settings.InventoryNamesPage.SetAdditionalInfoTitle(1, "Shelf");
                settings.InventoryNamesPage.NamesTerminologyModel.OnOKClicked(null, ok);
                settings.ProjectsNamesPage.ProjectsTitle = "Job";
                settings.ProjectsNamesPage.NamesTerminologyModel.OnOKClicked(null, ok);
                Assert.False(ok.Cancel);

                // The reload makes the next SettingsSDK read what was stored, not the values still
                // held by the first one.
                company.ReloadSettings();
                // The account list the duty account is chosen from, which the host program fills.
                AccountListRecMgr.Instance.ReloadRecords();
                // Built after both reloads, so every assertion below reads stored values.
                SettingsSDK stored = new SettingsSDK();
                Assert.True(stored.CompanySystemPage.UseCashBasisAccounting);
                Assert.Equal(new DateTime(2026, 4, 1), stored.CompanySystemPage.CashAccountingDate.Date);
                Assert.Equal(15, stored.VendorOptionsPage.FirstAgingPeriod);
                Assert.Equal(45, stored.VendorOptionsPage.SecondAgingPeriod);
                Assert.Equal(75, stored.VendorOptionsPage.ThirdAgingPeriod);
                Assert.True(stored.VendorOptionsPage.CalculateDiscountsBeforeTax);
                Assert.True(stored.VendorDutyPage.TrackDutyOnImportedItems);
                Assert.Equal("Import Duty Payable", stored.VendorDutyPage.ImportDutyAccount);
                Assert.Equal("Region", stored.VendorNamesPage.GetAdditionalInfoTitle(1));
                // Only the first vendor title was set, so exactly one title is counted as in use.
                Assert.Equal(1, stored.VendorNamesPage.NumberOfAdditionalInfoTitlesInUse);
                Assert.Equal("Territory", stored.CustomerNamesPage.GetAdditionalInfoTitle(2));
                Assert.Equal("Badge", stored.PayrollNamesPage.GetAdditionalInfoTitle(1));
                Assert.Equal("Shelf", stored.InventoryNamesPage.GetAdditionalInfoTitle(1));
                Assert.Equal("Job", stored.ProjectsNamesPage.ProjectsTitle);
            }
        }
    }
}
