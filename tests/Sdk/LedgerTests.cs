using Accounting.Tests.Support;
using SimplySDK;
using SimplySDK.GeneralModule;
using SimplySDK.PayableModule;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>The ledgers through the SDK: a record is added and saved and its row is there.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class LedgerTests
    {
        [Fact]
        public void AccountAndVendorAreAddedAndSaved()
        {
            using (var books = new SdkBooks())
            {
                SDKInstanceManager sdk = books.Sdk;
                AccountLedger accounts = sdk.OpenAccountLedger();
                Assert.False(accounts.LoadByAccountNumber(5400));
                Assert.True(accounts.InitializeNew());
                accounts.Number = 5400;
                accounts.Name = "Telephone";
                Assert.True(accounts.Save());
                sdk.CloseAccountLedger(ref accounts);
                // Account numbers are stored in their eight-digit form.
                Assert.Equal("Telephone", books.Scalar("SELECT sName FROM tAccount WHERE lId = ?", 54000000));

                VendorLedger vendors = sdk.OpenVendorLedger();
                Assert.True(vendors.InitializeNew());
                vendors.Name = "Northwind Paper";
                vendors.City = "Vancouver";
                Assert.True(vendors.Save());
                sdk.CloseVendorLedger(ref vendors);
                Assert.Equal("Vancouver", books.Scalar("SELECT sCity FROM tVendor WHERE sName = ?", "Northwind Paper"));
            }
        }
    }
}
