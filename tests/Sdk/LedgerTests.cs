using System;
using Accounting.Tests.Support;
using SimplySDK;
using SimplySDK.GeneralModule;
using SimplySDK.InventoryModule;
using SimplySDK.PayableModule;
using SimplySDK.PayrollModule;
using SimplySDK.ProjectModule;
using SimplySDK.ReceivableModule;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>The ledgers through the SDK: a record is added, saved, found again; bad records are refused.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class LedgerTests
    {
        [Fact]
        public void EachLedgerAddsSavesAndFindsItsRecord()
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
                accounts = sdk.OpenAccountLedger();
                Assert.True(accounts.LoadByAccountName("Telephone"));
                Assert.Equal(5400, accounts.Number);
                sdk.CloseAccountLedger(ref accounts);
                Assert.Equal("Telephone", books.Scalar("SELECT sName FROM tAccount WHERE lId = ?", 54000000));

                VendorLedger vendors = sdk.OpenVendorLedger();
                Assert.True(vendors.InitializeNew());
                vendors.Name = "Northwind Paper";
                vendors.City = "Vancouver";
                Assert.True(vendors.Save());
                sdk.CloseVendorLedger(ref vendors);
                vendors = sdk.OpenVendorLedger();
                Assert.True(vendors.LoadByName("Northwind Paper"));
                Assert.Equal("Vancouver", vendors.City);
                sdk.CloseVendorLedger(ref vendors);

                CustomerLedger customers = sdk.OpenCustomerLedger();
                Assert.True(customers.InitializeNew());
                customers.Name = "Harbour Cafe";
                customers.Phone1 = "604 555 0100";
                Assert.True(customers.Save());
                Assert.True(customers.LoadByName("Harbour Cafe"));
                sdk.CloseCustomerLedger(ref customers);

                EmployeeLedger employees = sdk.OpenEmployeeLedger();
                Assert.True(employees.InitializeNew());
                employees.Name = "Lee, Ann";
                employees.HireDate = new DateTime(2026, 2, 1);
                Assert.True(employees.Save());
                Assert.True(employees.LoadByName("Lee, Ann"));
                sdk.CloseEmployeeLedger(ref employees);

                InventoryLedger items = sdk.OpenInventoryLedger();
                Assert.True(items.InitializeNew());
                items.IsServiceType = true;
                items.Number = "S100";
                items.Name = "Delivery";
                items.RegularPrice = 25.0;
                Assert.True(items.Save());
                Assert.True(items.LoadByPartCode("S100"));
                Assert.Equal(25.0, items.RegularPrice);
                sdk.CloseInventoryLedger(ref items);

                ProjectLedger projects = sdk.OpenProjectLedger();
                Assert.True(projects.InitializeNew());
                projects.Name = "Renovation";
                Assert.True(projects.Save());
                Assert.True(projects.LoadByName("Renovation"));
                sdk.CloseProjectLedger(ref projects);

                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tVendor WHERE sName = ?", "Northwind Paper"));
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tCustomr WHERE sName = ?", "Harbour Cafe"));
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tEmp WHERE sName = ?", "Lee, Ann"));
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tInvent WHERE sPartCode = ? AND bService = 1", "S100"));
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tProject WHERE sName = ?", "Renovation"));
            }
        }

        [Fact]
        public void DuplicateNameAndEmptyRequiredFieldAreRefused()
        {
            using (var books = new SdkBooks())
            {
                SDKInstanceManager sdk = books.Sdk;
                VendorLedger vendors = sdk.OpenVendorLedger();
                Assert.True(vendors.InitializeNew());
                vendors.Name = "Northwind Paper";
                Assert.True(vendors.Save());
                Assert.True(vendors.InitializeNew());
                vendors.Name = "Northwind Paper";
                Assert.ThrowsAny<SDKException>(() => vendors.Save());
                sdk.CloseVendorLedger(ref vendors);

                AccountLedger accounts = sdk.OpenAccountLedger();
                Assert.True(accounts.InitializeNew());
                accounts.Number = 5500;
                Assert.ThrowsAny<SDKException>(() => accounts.Save());
                sdk.CloseAccountLedger(ref accounts);

                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tVendor"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tAccount WHERE lId = ?", 55000000));
            }
        }
    }
}
