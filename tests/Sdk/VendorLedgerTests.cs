using Accounting.Tests.Support;
using SimplySDK;
using SimplySDK.PayableModule;
using Xunit;

namespace Accounting.Tests.Sdk
{
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class VendorLedgerTests
    {
        [Fact]
        public void VendorIsAddedSavedAndFoundByName()
        {
            using (SdkCompany company = SdkCompany.Create())
            {
                company.AddUser("buyer", "Secret-1", 2, 3);
                SDKInstanceManager sdk = SDKInstanceManager.Instance;
                Assert.True(sdk.OpenDatabase(company.FilePath, "buyer", "Secret-1", false, "SDK tests", "SDKTST", 1));
                try
                {
                    VendorLedger vendors = sdk.OpenVendorLedger();
                    Assert.False(vendors.LoadByName("Northwind Paper"));
                    Assert.True(vendors.InitializeNew());
                    vendors.Name = "Northwind Paper";
                    vendors.City = "Vancouver";
                    Assert.True(vendors.Save());
                    sdk.CloseVendorLedger(ref vendors);

                    vendors = sdk.OpenVendorLedger();
                    Assert.True(vendors.LoadByName("Northwind Paper"));
                    Assert.Equal("Vancouver", vendors.City);

                    // A second vendor of the same name is refused by the ledger's own check.
                    Assert.True(vendors.InitializeNew());
                    vendors.Name = "Northwind Paper";
                    Assert.ThrowsAny<SDKException>(() => vendors.Save());
                    sdk.CloseVendorLedger(ref vendors);
                }
                finally
                {
                    sdk.CloseDatabase();
                }
            }
        }
    }
}
