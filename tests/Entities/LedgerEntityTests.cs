/*
 * Runs the add, load, change, save and delete cycle for the account, vendor, customer and
 * inventory item entities in a company made by CreateDBUtil. Each record takes its id from
 * LockNextPID and is saved. A second instance loads it, renames it and saves it again, and the
 * rename is then seen through a reload or an exists check before the record is deleted. The
 * company is opened through ConnectionManager, the data layer singletons are registered first, and
 * the finally block closes the company in the program's order.
 */
using System;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Entities
{
    /// <summary>
    /// The ledger records through 001: an account, a vendor, a customer and an inventory item are
    /// added, loaded, changed, saved and deleted in a company CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class LedgerEntityTests
    {
        /// <summary>
        /// Walks up from the test binaries' folder to the first ancestor that holds the 003 folder,
        /// then goes down to its schema folder.
        /// </summary>
        private static string SchemaDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        [Fact]
        public void AccountVendorCustomerAndItemAreSavedChangedAndDeleted()
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                try
                {
                    // The entities below depend on the data layer singletons, which must be
                    // registered after Connect.
                    SimplySystem.Instance.SetDALSingletons();

                    Account account = new Account();
                    // An id is reserved through LockNextPID before the save, and the later loads
                    // and deletes use that id.
                    account.ID = account.LockNextPID();
                    account.AcctNum = new AcctNum(1060);
                    account.Name = "Chequing";
                    account.Save();
                    Account storedAccount = new Account();
                    Assert.True(storedAccount.Load(account.ID));
                    Assert.Equal("Chequing", storedAccount.Name);
                    // The rename is saved through the second instance; the first instance still
                    // holds the old name until it loads again.
                    storedAccount.Name = "Bank";
                    storedAccount.Save();
                    // Reloading the first instance picks up the name the other instance saved.
                    Assert.True(account.Load(account.ID));
                    Assert.Equal("Bank", account.Name);
                    // The account is deleted through its instance method, while the other three
                    // use the static Delete with an id.
                    account.Delete();

                    Vendor vendor = new Vendor();
                    vendor.ID = vendor.LockNextPID();
                    vendor.Name = "Harbour Supply";
                    vendor.Save();
                    Vendor storedVendor = new Vendor();
                    // Vendors can also be loaded by name, which finds the record just saved under
                    // that name.
                    Assert.True(storedVendor.Load("Harbour Supply"));
                    storedVendor.Name = "Harbour Supplies";
                    storedVendor.Save();
                    // The exists check by the new name shows that the rename was stored.
                    Assert.True(Vendor.DoesExist("Harbour Supplies"));
                    Vendor.Delete(vendor.ID);
                    // The exists check by id shows that the static Delete removed the record.
                    Assert.False(Vendor.DoesExist(vendor.ID));

                    Customer customer = new Customer();
                    customer.ID = customer.LockNextPID();
                    customer.Name = "Lakeside Cafe";
                    customer.Save();
                    Customer storedCustomer = new Customer();
                    Assert.True(storedCustomer.Load(customer.ID));
                    storedCustomer.Name = "Lakeside Bistro";
                    storedCustomer.Save();
                    Assert.True(Customer.DoesExist("Lakeside Bistro"));
                    // Customers follow the same pattern as vendors: rename checked by name, delete
                    // checked by id.
                    Customer.Delete(customer.ID);
                    Assert.False(Customer.DoesExist(customer.ID));

                    Invent item = new Invent();
                    item.ID = item.LockNextPID();
                    item.Name = "Coffee beans";
                    item.Save();
                    Invent storedItem = new Invent();
                    Assert.True(storedItem.Load(item.ID));
                    Assert.Equal("Coffee beans", storedItem.Name);
                    storedItem.Name = "Espresso beans";
                    storedItem.Save();
                    // The item is checked through a reload of the first instance, as the account
                    // was, before the static Delete.
                    Assert.True(item.Load(item.ID));
                    Assert.Equal("Espresso beans", item.Name);
                    Invent.Delete(item.ID);
                    Assert.False(Invent.DoesExist(item.ID));
                }
                finally
                {
                    // the company's lists and settings go with it, as when the program closes it
                    SimplySystem.Instance.FireCompanyClosedEvent();
                    // The disconnect comes after the company-closed event, and clearing the
                    // singleton lets the next test connect afresh.
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }
    }
}
