/*
 * Builds a new company through SdkBooks, adds accounts, customers and a posting with the SDK's
 * ledgers and journals, then reads back the balance sheet, chart of accounts and customer aged
 * detail as rows of strings. Each test works inside a using block, so the books are disposed even
 * when an assertion fails. Report rows are found by their label in column 1 and read from column
 * 2, so Single fails the test if a label is missing or appears more than once.
 */
using System;
using System.Linq;
using Accounting.Tests.Support;
using Simply.Domain;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Simply.Framework.Domain.Reports;
using SimplySDK.GeneralModule;
using SimplySDK.Reports.Financial.BalanceSheet;
using SimplySDK.Reports.ListReports;
using SimplySDK.Reports.Support;
using SimplySDK.ReceivableModule;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// A company as the new-company step makes it (the tables and starting rows through CreateDBUtil),
    /// set up with books and filled through the SDK, shows its reports.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class NewCompanyTests
    {
        /// <summary>
        /// One invoice of 2 at 50 makes 100, so the total assets, the current earnings and the
        /// liabilities-and-equity total must each read 100.
        /// </summary>
        [Fact]
        public void ANewCompanyFilledThroughTheSdkShowsItsBalanceSheetChartAndCustomersAges()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                // the chart's headings and totals of the balance sheet's groups, around the company's accounts
                AccountLedger accounts = books.Sdk.OpenAccountLedger();
                // Each tuple gives number, name and type letter, and each heading at a round
                // thousand is paired with a total in the same thousand.
                foreach (var account in new[] { Tuple.Create(1000, "CURRENT ASSETS", "H"), Tuple.Create(1299, "TOTAL CURRENT ASSETS", "T"),
                    Tuple.Create(2000, "CURRENT LIABILITIES", "H"), Tuple.Create(2699, "TOTAL CURRENT LIABILITIES", "T"),
                    Tuple.Create(3000, "EARNINGS", "H"), Tuple.Create(3699, "TOTAL EARNINGS", "T") })
                {
                    // InitializeNew comes before each set of properties, so each pass's Save
                    // writes a new account instead of changing the last one.
                    Assert.True(accounts.InitializeNew());
                    accounts.Number = account.Item1;
                    accounts.Name = account.Item2;
                    accounts.Type = account.Item3;
                    Assert.True(accounts.Save());
                }
                books.Sdk.CloseAccountLedger(ref accounts);
                // an invoice on account of 2 at 50 to Harbour Cafe
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                // The test requires a positive result, meaning the customer that AddPartners
                // created was found by name.
                Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                sales.SetJournalDate("03/20/2026");
                sales.InvoiceNumber = "1001";
                // The second argument is the detail line, 1 being the first line; quantity 2 times
                // price 50 gives the 100 that every report below expects.
                sales.SetDescription("Consulting", 1);
                sales.SetQuantity(2, 1);
                sales.SetPrice(50, 1);
                sales.SetLineAccount("4020", 1);
                Assert.True(sales.Post());
                books.Sdk.CloseSalesJournal(ref sales);

                // The balance sheet balances: the invoice's receivable against the current earnings.
                var balanceSheet = new BalanceSheetReportSDK();
                balanceSheet.DoReport();
                var rows = VendCust.VendCustCompany.Rows(balanceSheet.ClickOKWithOptions());
                // Returns column 2 of the one row whose column 1 equals the name.
                Func<string, string> amount = name => rows.Single(r => r[1] == name)[2];
                Assert.Equal("100", amount("Total ASSET"));
                Assert.Equal("100", amount("Current Earnings"));
                Assert.Equal("100", amount("LIABILITIES AND EQUITY"));

                // The chart of accounts lists each account with its type.
                var chart = new ChartOfAcctsReportSDK();
                chart.DoReport();
                rows = VendCust.VendCustCompany.Rows(chart.ClickOKWithOptions());
                // Account 3600 is expected to show type X and every other account the company was
                // created with shows R; the EARNINGS heading added above keeps its H.
                foreach (var account in SdkCompany.Accounts)
                    Assert.Equal(account.Item1 == 3600 ? "X" : "R", rows.Single(r => r[1] == account.Item2)[2]);
                Assert.Equal("H", rows.Single(r => r[1] == "EARNINGS")[2]);

                // The customer aged detail as at the session date: the invoice, dated month/day/year, owing 100 now.
                var aged = new VCAgedReportOptions(VersionFactoryDomain.Instance.CreateVCAgedReportDiffCust());
                aged.InitializeToDoReport();
                aged.IsSummary = false;
                // The aged report is built from domain options rather than an SDK report wrapper,
                // and is then handed to ReportViewerSDK so that its rows read like the other
                // reports' rows.
                ReportBuilder builder = aged.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(aged), null));
                var viewer = new ReportViewerSDK(builder);
                // Skip(1).Take(6) keeps the six cells after column 0 of the invoice's row, with
                // the date in month/day/year form.
                Assert.Equal(new[] { "1001", "03/20/2026", "Invoice", "100", "100", "0" },
                    VendCust.VendCustCompany.Rows(viewer).Single(r => r[1] == "1001").Skip(1).Take(6).ToArray());
                // The as-at date is 03/31/2026 although the invoice is dated 03/20/2026, so the
                // header reflects the session date and not the invoice date.
                Assert.Equal("Customer Aged Detail As at 03/31/2026", viewer.GetReportHeaderByIndex(2).GetTextDisplayed());
            }
        }

        /// <summary>
        /// The whole forty-character name must survive Save, LoadByName and the sName column
        /// without being cut short.
        /// </summary>
        [Fact]
        public void ACustomerNamedWithFortyCharactersIsSavedAndFoundByItsFullName()
        {
            using (var books = new SdkBooks())
            {
                const string name = "Harbour Cafe and Bakery of Victoria West";
                CustomerLedger customers = books.Sdk.OpenCustomerLedger();
                Assert.True(customers.InitializeNew());
                customers.Name = name;
                Assert.True(customers.Save());
                // InitializeNew clears the record first, so the Name checked below comes from
                // LoadByName and not from the value just typed.
                Assert.True(customers.InitializeNew());
                Assert.True(customers.LoadByName(name));
                Assert.Equal(name, customers.Name);
                books.Sdk.CloseCustomerLedger(ref customers);
                // Reads the stored value from the table after the ledger is closed, so a name that
                // was shortened only on disk would also fail the test.
                Assert.Equal(name, books.Scalar("SELECT sName FROM tCustomr"));
            }
        }
    }
}
