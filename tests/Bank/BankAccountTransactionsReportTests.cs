using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.BankingReports.BankAcctTransReport;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Xunit;

namespace Accounting.Tests.Bank
{
    /// <summary>
    /// The bank account transactions report through its options model and builder: the chosen bank
    /// account's posted lines of the period with their running balance.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class BankAccountTransactionsReportTests
    {
        [Fact]
        public void BankAccountTransactionsRunTheBalanceOverTheAccountsLinesOfThePeriod()
        {
            BankCompany.With(books =>
            {
                books.Post(1, new DateTime(2026, 1, 10), 0, 0, BankCompany.Chequing, 500, BankCompany.Revenue, "G-1");
                books.Post(2, new DateTime(2026, 1, 20), 0, 0, BankCompany.Revenue, 120.25, BankCompany.Chequing, "G-2");
                books.Post(3, new DateTime(2026, 1, 22), 0, 0, BankCompany.Savings, 40, BankCompany.Revenue, "G-3");

                BankAcctTransOptionsModel options = new BankAcctTransOptionsModel();
                options.InitAsDefaultTemplate();
                options.SelectedItemIdList.Clear();
                options.SelectedItemIdList.Add(BankCompany.ListId(BankCompany.Chequing));
                options.DateRange.StartDate = new DateTime(2026, 1, 1);
                options.DateRange.EndDate = new DateTime(2026, 1, 31);

                // the builder's rows are read as the viewer reads them, by property name
                List<IPropValLookup> rows = BankingReportTests.Build<IPropValLookup>(options)
                    .Where(r => (int)r.GetPropertyValue("JourEntId") > 0).ToList();
                Func<IPropValLookup, string, double> amount = (r, name) => ((Money)r.GetPropertyValue(name)).Amount;
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r.GetPropertyValue("JourEntId")).ToArray());
                Assert.Equal(500, rows.Sum(r => amount(r, "Debits")), 6);
                Assert.Equal(120.25, rows.Sum(r => amount(r, "Credits")), 6);
                Assert.Equal(379.75, amount(rows.Last(), "Balance"), 6);
            });
        }
    }
}
