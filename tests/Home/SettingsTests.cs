using System;
using System.ComponentModel;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.ConnectionManagerService;
using Simply.Domain.Setup;
using Simply.Domain.Setup.Settings.Customer;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// The company settings dialog's models on a company CreateDBUtil made: values changed on the
    /// pages, saved on OK, and read back after the company's settings are loaded afresh.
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

                SettingsModel settings = new SettingsModel();
                settings.CompanySystemModel.UseCashBasisAccounting = true;
                settings.CompanySystemModel.CashAccountingDate = new SimplyDate(new DateTime(2026, 4, 1));
                settings.VendorOptionsModel.FirstAgingPeriod = 15;
                settings.VendorOptionsModel.SecondAgingPeriod = 45;
                settings.VendorOptionsModel.ThirdAgingPeriod = 75;
                settings.VendorOptionsModel.CalcDiscountsBeforeTax = true;
                settings.VendorDutyModel.TrackDuty = true;
                NameTerminologyModel names = new NameTerminologyModel();
                names.CompName.VendorTitles.SetTitleByNdx(0, "Region");

                // Nothing reaches the company before OK.
                Assert.False(CompOther.Instance.IsCashAccounting);
                CancelEventArgs ok = new CancelEventArgs();
                settings.OnOKClicked(null, ok);
                Assert.False(ok.Cancel);
                names.OnOKClicked(null, ok);
                Assert.False(ok.Cancel);

                company.ReloadSettings();
                SettingsModel stored = new SettingsModel();
                Assert.True(stored.CompanySystemModel.UseCashBasisAccounting);
                Assert.Equal(new DateTime(2026, 4, 1), stored.CompanySystemModel.CashAccountingDate.Date);
                Assert.Equal(15, stored.VendorOptionsModel.FirstAgingPeriod);
                Assert.Equal(45, stored.VendorOptionsModel.SecondAgingPeriod);
                Assert.Equal(75, stored.VendorOptionsModel.ThirdAgingPeriod);
                Assert.True(stored.VendorOptionsModel.CalcDiscountsBeforeTax);
                Assert.True(stored.VendorDutyModel.TrackDuty);
                Assert.Equal("Region", new NameTerminologyModel().CompName.VendorTitles.GetTitleByNdx(0));
            }
        }
    }
}
