/*
 * Exercises the SDK ledgers on the books an SdkBooks opens. Each test adds records through a
 * ledger, saves them, reads the stored row back with SQL and loads the record again by number,
 * name or part code. Refusals go through Refused, which swaps in a plain SDKAlert so the ledger's
 * own checks raise SimplyErrorMessageException; the test then asserts on its message id. Some
 * tests reach past the SDK with reflection or static switches, and the edition flag and the alert
 * are put back in finally blocks. The xUnit collection keeps these tests from running beside
 * others in the same collection.
 */
using System;
using System.Reflection;
using Accounting.Tests.Support;
using Simply.Domain.Utility;
using SimplySDK;
using SimplySDK.GeneralModule;
using SimplySDK.InventoryModule;
using SimplySDK.PayableModule;
using SimplySDK.PayrollModule;
using SimplySDK.ProjectModule;
using SimplySDK.ReceivableModule;
using SimplySDK.Support;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// The ledgers through the SDK: a record is added and saved, its row is there and it is found
    /// again; a save the ledger's own checks refuse raises the code's alert.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class LedgerTests
    {
        [Fact]
        public void AccountAndVendorAreAddedAndSavedAndTheAccountFoundAgain()
        {
            using (var books = new SdkBooks())
            {
                SDKInstanceManager sdk = books.Sdk;
                AccountLedger accounts = sdk.OpenAccountLedger();
                // 5400 is shown to be absent first, so the row found after the save is the one
                // this test added.
                Assert.False(accounts.LoadByAccountNumber(5400));
                Assert.True(accounts.InitializeNew());
                accounts.Number = 5400;
                accounts.Name = "Telephone";
                Assert.True(accounts.Save());
                sdk.CloseAccountLedger(ref accounts);
                // Account numbers are stored in their eight-digit form.
                Assert.Equal("Telephone", books.Scalar("SELECT sName FROM tAccount WHERE lId = ?", 54000000));
                accounts = sdk.OpenAccountLedger();
                // Loaded through a newly opened ledger after the first was closed, so the name
                // comes back through the load.
                Assert.True(accounts.LoadByAccountNumber(5400));
                Assert.Equal("Telephone", accounts.Name);
                // The payables account is found too (its balances by currency are read with it).
                Assert.True(accounts.LoadByAccountNumber(2200));
                Assert.Equal("Accounts Payable", accounts.Name);
                sdk.CloseAccountLedger(ref accounts);

                // A name and a city are enough for this vendor save to succeed. The check reads
                // the city back by name.
                VendorLedger vendors = sdk.OpenVendorLedger();
                Assert.True(vendors.InitializeNew());
                vendors.Name = "Northwind Paper";
                vendors.City = "Vancouver";
                Assert.True(vendors.Save());
                sdk.CloseVendorLedger(ref vendors);
                Assert.Equal("Vancouver", books.Scalar("SELECT sCity FROM tVendor WHERE sName = ?", "Northwind Paper"));
            }
        }

        [Fact]
        public void CustomerIsSavedAndFoundAndASecondWithItsNameIsRefused()
        {
            using (var books = new SdkBooks())
            {
                CustomerLedger customers = books.Sdk.OpenCustomerLedger();
                Assert.True(customers.InitializeNew());
                customers.Name = "Harbour Cafe";
                customers.City = "Victoria";
                Assert.True(customers.Save());
                // The SQL read shows the row was written. The LoadByName below shows the ledger
                // finds it again.
                Assert.Equal("Victoria", books.Scalar("SELECT sCity FROM tCustomr WHERE sName = ?", "Harbour Cafe"));
                Assert.True(customers.LoadByName("Harbour Cafe"));
                Assert.Equal("Victoria", customers.City);

                // Names are compared whatever their case.
                Assert.True(customers.InitializeNew());
                customers.Name = "HARBOUR CAFE";
                // ALRTLEDDE is the id expected for a customer name already taken.
                Assert.Equal(SimplyMessageId.ALRTLEDDE, Refused(customers.Save).MessageId);
                books.Sdk.CloseCustomerLedger(ref customers);
                // Only the first customer was stored.
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tCustomr"));
            }
        }

        [Fact]
        public void TwoCustomersVendorsAndEmployeesAreAddedInOneSessionAndEachIsFoundByItsName()
        {
            using (var books = new SdkBooks())
            {
                // All three ledgers stay open together, so each save happens while the others hold
                // records of their own.
                CustomerLedger customers = books.Sdk.OpenCustomerLedger();
                VendorLedger vendors = books.Sdk.OpenVendorLedger();
                EmployeeLedger employees = books.Sdk.OpenEmployeeLedger();
                // The two names sort one after the other, with "Cat Shop" falling between them for
                // the miss below.
                string[] names = { "Bay Books", "Cove Deli" };
                foreach (string name in names)
                {
                    Assert.True(customers.InitializeNew());
                    customers.Name = name;
                    Assert.True(customers.Save());
                    Assert.True(vendors.InitializeNew());
                    vendors.Name = name;
                    Assert.True(vendors.Save());
                    Assert.True(employees.InitializeNew());
                    employees.Name = name;
                    // Each employee gets a birth date, tax table and pay periods. The next test
                    // shows a save without the birth date is refused.
                    employees.BirthDate = new DateTime(1990, 5, 17);
                    employees.HireDate = new DateTime(2026, 2, 1);
                    employees.TaxTable = "Ontario";
                    employees.PayPeriods = 26;
                    Assert.True(employees.Save());
                }
                foreach (string name in names)
                {
                    // Each name is loaded back from all three ledgers after both rounds of saves.
                    Assert.True(customers.LoadByName(name));
                    Assert.Equal(name, customers.Name);
                    Assert.True(vendors.LoadByName(name));
                    Assert.Equal(name, vendors.Name);
                    Assert.True(employees.LoadByName(name));
                    Assert.Equal(name, employees.Name);
                }
                // A name between the two is not found (the slot it would take is not a match).
                Assert.False(customers.LoadByName("Cat Shop"));
                Assert.False(vendors.LoadByName("Cat Shop"));
                Assert.False(employees.LoadByName("Cat Shop"));
                books.Sdk.CloseCustomerLedger(ref customers);
                books.Sdk.CloseVendorLedger(ref vendors);
                books.Sdk.CloseEmployeeLedger(ref employees);
                // Two employees, one per round of the loop.
                Assert.Equal(2L, books.Count("SELECT COUNT(*) FROM tEmp"));
            }
        }

        [Fact]
        public void EmployeeNeedsABirthDateAndIsThenSavedAndFound()
        {
            using (var books = new SdkBooks())
            {
                EmployeeLedger employees = books.Sdk.OpenEmployeeLedger();
                Assert.True(employees.InitializeNew());
                employees.Name = "Ann Lee";
                employees.HireDate = new DateTime(2026, 2, 1);
                // Without a birth date the save is refused with InvalidDate, before the tax table
                // or pay periods are set.
                Assert.Equal(SimplyMessageId.InvalidDate, Refused(employees.Save).MessageId);

                employees.BirthDate = new DateTime(1990, 5, 17);
                employees.TaxTable = "Ontario";
                // paid weekly
                employees.PayPeriods = 52;
                Assert.True(employees.Save());
                // The birth date is read back from dtBirth as a DateTime.
                Assert.Equal(new DateTime(1990, 5, 17), books.Scalar("SELECT dtBirth FROM tEmp WHERE sName = ?", "Ann Lee"));
                Assert.True(employees.LoadByName("Ann Lee"));
                // The hire date and pay periods come back through the load, beyond the birth date
                // the SQL checked.
                Assert.Equal(new DateTime(2026, 2, 1), employees.HireDate);
                Assert.Equal(52, employees.PayPeriods);
                books.Sdk.CloseEmployeeLedger(ref employees);
            }
        }

        [Fact]
        public void ServiceItemIsSavedAndFoundAndASecondWithItsNumberIsRefused()
        {
            using (var books = new SdkBooks())
            {
                InventoryLedger items = books.Sdk.OpenInventoryLedger();
                Assert.True(items.InitializeNew());
                items.Number = "S100";
                items.Name = "Design hour";
                items.IsServiceType = true;
                items.RevenueAccount = "4020";
                Assert.True(items.Save());
                // Revenue account 4020 is stored in its eight-digit form, 40200000, and bService
                // is 1 for a service item.
                Assert.Equal(40200000, books.Scalar("SELECT lAcNRev FROM tInvent WHERE sPartCode = ? AND bService = 1", "S100"));
                Assert.True(items.LoadByPartCode("S100"));
                Assert.Equal("Design hour", items.Name);

                Assert.True(items.InitializeNew());
                items.Number = "S100";
                items.Name = "Drafting hour";
                items.IsServiceType = true;
                // The second item reuses the part code S100 under a new name, and OJIdAlreadyUsed
                // is the refusal expected.
                Assert.Equal(SimplyMessageId.OJIdAlreadyUsed, Refused(items.Save).MessageId);
                books.Sdk.CloseInventoryLedger(ref items);
            }
        }

        /// <summary>A saved item's tax exemption changed in its ledger is stored with the item's next save.</summary>
        [Fact]
        public void ItemsChangedTaxExemptionIsSaved()
        {
            // The test reads a tax detail at index 0 of the item. It relies on the company being
            // made with sales tax for that detail to exist.
            using (var books = new SdkBooks(SdkCompany.CreateWithSalesTax()))
            {
                InventoryLedger items = books.Sdk.OpenInventoryLedger();
                Assert.True(items.InitializeNew());
                items.Number = "S300";
                items.Name = "Catering";
                items.IsServiceType = true;
                items.RevenueAccount = "4020";
                Assert.True(items.Save());
                Assert.True(items.LoadByPartCode("S300"));
                // The SDK ledger holds its model in the private m_inventoryModel field. Reflection
                // reaches it to set the exemption directly on the first tax detail.
                var model = (Simply.Domain.Ledgers.InventLedger.InventoryLedgerModel)typeof(InventoryLedger)
                    .GetField("m_inventoryModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(items);
                ((Sage.Simply.Domain.Entities.InvtTaxDetail)model.TaxDetailList[0]).Exempt = true;
                // The name change is saved in the same Save call as the exemption.
                items.Name = "Catering service";
                Assert.True(items.Save());
                // The join finds the tax detail row by the item's part code. Convert.ToInt32
                // compares the stored flag as a number, whatever type the reader returns.
                Assert.Equal(1, Convert.ToInt32(books.Scalar("SELECT t.bExempt FROM tInvTxDt t JOIN tInvent i ON i.lId = t.lInvId WHERE i.sPartCode = ?", "S300")));
                books.Sdk.CloseInventoryLedger(ref items);
            }
        }

        /// <summary>Items saved in a company that sorts items by name take their place in the item list by name.</summary>
        [Fact]
        public void SavedItemsTakeTheirPlaceInTheItemListByName()
        {
            using (var books = new SdkBooks())
            {
                InventoryLedger items = books.Sdk.OpenInventoryLedger();
                // Zinc is saved first under A1 and Apple second under B1. Neither save order nor
                // part code would put Apple first.
                foreach (string[] item in new[] { new[] { "A1", "Zinc" }, new[] { "B1", "Apple" } })
                {
                    Assert.True(items.InitializeNew());
                    items.Number = item[0];
                    items.Name = item[1];
                    items.IsServiceType = true;
                    items.RevenueAccount = "4020";
                    Assert.True(items.Save());
                }
                // Apple at index 0 of the item list shows the list is ordered by name.
                var first = (Sage.Simply.Domain.Entities.InventListRec)Sage.Simply.Domain.Entities.InventListRecMgr.Instance.GetRecCopyByNdx(0);
                Assert.Equal("Apple", first.NameInCurrLang);
                books.Sdk.CloseInventoryLedger(ref items);
            }
        }

        /// <summary>A service item saved with its stocking unit leaves the ledger unchanged: the next new item asks nothing.</summary>
        [Fact]
        public void ServiceItemSavedWithItsUnitLeavesTheLedgerUnchanged()
        {
            using (var books = new SdkBooks())
            {
                InventoryLedger items = books.Sdk.OpenInventoryLedger();
                Assert.True(items.InitializeNew());
                items.Number = "S200";
                items.Name = "Delivery";
                items.IsServiceType = true;
                // The service item gets a stocking unit before its save.
                items.StockingUnit = "Trip";
                items.RevenueAccount = "4020";
                Assert.True(items.Save());
                // The second InitializeNew returning true is the whole check that nothing was left
                // pending.
                Assert.True(items.InitializeNew());
                books.Sdk.CloseInventoryLedger(ref items);
            }
        }

        /// <summary>A saved stock item switched to a service item and back keeps one extended-info row, for location 1.</summary>
        [Fact]
        public void StockItemSwitchedToServiceAndBackKeepsOneExtendedInfoRow()
        {
            using (var books = new SdkBooks())
            {
                // AddWidget from InvoiceJournalTests creates the stock item W300.
                InvoiceJournalTests.AddWidget(books);
                InventoryLedger items = books.Sdk.OpenInventoryLedger();
                Assert.True(items.LoadByPartCode("W300"));
                items.IsServiceType = true;
                Assert.True(items.Save());
                // After the switch to a service item, W300 has exactly one tInvExt row.
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tInvExt e JOIN tInvent i ON i.lId = e.lInventId WHERE i.sPartCode = ? AND i.bService = 1", "W300"));
                Assert.True(items.LoadByPartCode("W300"));
                items.IsServiceType = false;
                // Back as a stock item, it is given asset account 1520 before the save.
                items.AssetAccount = "1520";
                Assert.True(items.Save());
                // There is still one extended-info row, now with bService 0, so neither switch
                // added a second.
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tInvExt e JOIN tInvent i ON i.lId = e.lInventId WHERE i.sPartCode = ? AND i.bService = 0", "W300"));
                books.Sdk.CloseInventoryLedger(ref items);
            }
        }

        [Fact]
        public void ProjectIsSavedAndFoundAndOneWithoutANameOrWithItsNameIsRefused()
        {
            using (var books = new SdkBooks())
            {
                ProjectLedger projects = books.Sdk.OpenProjectLedger();
                Assert.True(projects.InitializeNew());
                // A blank project is refused with ALRMLEDDM before any name is set.
                Assert.Equal(SimplyMessageId.ALRMLEDDM, Refused(projects.Save).MessageId);

                projects.Name = "Roof Repair";
                projects.StartDate = new DateTime(2026, 3, 2);
                Assert.True(projects.Save());
                // The start date is read back from dtStart as a DateTime.
                Assert.Equal(new DateTime(2026, 3, 2), books.Scalar("SELECT dtStart FROM tProject WHERE sName = ?", "Roof Repair"));
                Assert.True(projects.LoadByName("Roof Repair"));
                // "Roof" alone is not found, so the lookup does not match on the leading part of a
                // name.
                Assert.False(projects.LoadByName("Roof"));

                // A second project with its name is refused.
                Assert.True(projects.InitializeNew());
                projects.Name = "Roof Repair";
                // A duplicate project name comes back as AlertWarning, where the customer ledger
                // gave ALRTLEDDE.
                Assert.Equal(SimplyMessageId.AlertWarning, Refused(projects.Save).MessageId);
                books.Sdk.CloseProjectLedger(ref projects);
                // Only the first project row is stored.
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tProject"));
            }
        }

        [Fact]
        public void AccountWithPostedEntriesIsRenumberedAndItsEntriesAndBalanceFollow()
        {
            using (var books = new SdkBooks())
            {
                GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                // The entry debits 5300 and credits 1060 by 100. Account 5300 then has an entry
                // and a balance for the renumbering to carry.
                gj.SetJournalDate("03/15/2026");
                gj.Source = "T-1";
                gj.SetAccount("5300", 1);
                gj.SetDebit(100, 1);
                gj.SetAccount("1060", 2);
                gj.SetCredit(100, 2);
                Assert.True(gj.Post());
                books.Sdk.CloseGeneralJournal(ref gj);

                // A used account is renumbered only in the accountant edition (the host's build), by a
                // user with full access working alone.
                AEFactoryBase.IsAccountantEdition = true;
                // StripInstance follows each change of the edition flag, here and again in
                // finally.
                Simply.Domain.AEFactoryDomain.StripInstance();
                Sage.Simply.Domain.Entities.User.Instance.IsFullAccess = true;
                try
                {
                    AccountLedger accounts = books.Sdk.OpenAccountLedger();
                    Assert.True(accounts.LoadByAccountNumber(5300));
                    // 5300 becomes 5310. In eight-digit form, 53000000 becomes 53100000, the ids
                    // the checks below query.
                    accounts.Number = 5310;
                    Assert.True(accounts.Save());
                    books.Sdk.CloseAccountLedger(ref accounts);
                }
                finally
                {
                    // The edition flag is put back in finally, so later tests run with it off.
                    AEFactoryBase.IsAccountantEdition = false;
                    Simply.Domain.AEFactoryDomain.StripInstance();
                }
                // No entry lines remain on the old id, and the 100 debit now sits on the new one.
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tJEntAct WHERE lAcctId = ?", 53000000));
                Assert.Equal(100.0, System.Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lAcctId = ?", 53100000)));
                // The account's dYtc of 100 moved with it, and the old account row is gone.
                Assert.Equal(100.0, System.Convert.ToDouble(books.Scalar("SELECT dYtc FROM tAccount WHERE lId = ?", 53100000)));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tAccount WHERE lId = ?", 53000000));
            }
        }

        [Fact]
        public void EachReportGroupCreatedIsSavedAsItsOwnGroup()
        {
            using (var books = new SdkBooks())
            {
                // The report groups object is created directly rather than through the SDK
                // manager.
                var groups = new SimplySDK.Reports.Support.ReportGroupsSDK();
                groups.CreateGroup("Monthly");
                groups.CreateGroup("Yearly");
                // Two calls give two groups, and Monthly is stored as one row of its own.
                Assert.Equal(2, groups.Count());
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tRptGrp WHERE sName = ?", "Monthly"));
            }
        }

        /// <summary>
        /// Saves with the SDK's own alerts, which raise a refusal to the calling program, and puts
        /// the alert the company had back.
        /// </summary>
        internal static SimplyErrorMessageException Refused(Func<bool> save)
        {
            // The alert in place is read first, so the finally block can put it back.
            FieldInfo alert = typeof(SimplySystem).GetField("m_alertInstance", BindingFlags.NonPublic | BindingFlags.Instance);
            object previous = alert.GetValue(SimplySystem.Instance);
            // A plain SDKAlert raises a refusal as an exception, which Assert.Throws catches and
            // returns.
            SDKInstanceManager.Instance.SetAlertImplementation(new SDKAlert());
            try
            {
                return Assert.Throws<SimplyErrorMessageException>(() => save());
            }
            finally
            {
                // Put back even when the save does not throw and the assertion fails, so later
                // code keeps the company's alert.
                alert.SetValue(SimplySystem.Instance, previous);
            }
        }
    }
}
