using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Simply.Domain.Entities;
using Accounting.Tests.Support;
using Simply.Domain;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.ListReports;
using Xunit;

namespace Accounting.Tests.Fin
{
    /// <summary>
    /// The financial report families, each built from the options model the program makes for the
    /// company's edition (VersionFactoryDomain) or through the SDK's report class, on a company
    /// holding posted entries (FinCompany: sales of 1000 into the bank, rent of 300 paid from it).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class FinancialReportTests
    {
        /// <summary>Builds the report of the options as the report window does and returns its builder.</summary>
        private static ReportBuilder Build(ReportOptionsModel options)
        {
            ReportBuilder builder = options.CreateReportBuilder();
            Assert.True(builder.BuildReport(new Report(options), null));
            return builder;
        }

        [Fact]
        public void ChartOfAccountsListsEveryAccountOfThisYear()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                var options = new ChartOfAcctsReportOptions();
                options.InitAsDefaultTemplate();
                ReportBuilder builder = Build(options);
                // a placeholder row for each of the five account groups, then the accounts
                Assert.Equal(5 + 16, builder.Viewer.RawData.Count());
                ChartOfAcctsRptData chequing = Enumerable.Range(0, builder.Viewer.RawData.Count())
                    .Select(i => (ChartOfAcctsRptData)builder.Viewer.RawData.GetData(i)).Single(r => r.Id == FinCompany.Chequing);
                Assert.Equal("Chequing", chequing.Name);
                Assert.Equal("R", chequing.FuncStr);
            }
        }

        /// <summary>The posted lines' balance of each account as at the date: debits positive, credits negative.</summary>
        private static Dictionary<int, double> Balances(ReportBuilder builder)
        {
            return Enumerable.Range(0, builder.Viewer.RawData.Count())
                .Select(i => builder.Viewer.RawData.GetData(i) as FinancialStateRptLine)
                .Where(l => l != null && l.AccountNum != 0 && l.Balances.Count > 0)
                .GroupBy(l => l.AccountNum).ToDictionary(g => g.Key, g => g.First().Balances[0]);
        }

        [Fact]
        public void TrialBalanceShowsEachAccountsBalanceFromItsPostedEntries()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                TrialBalanceReportOptionsModel options = VersionFactoryDomain.Instance.CreateTrialBalanceReportOptionsModel();
                options.InitAsDefaultTemplate();
                options.FiscalYear = 1000; // this fiscal year
                options.FiscalAsAtDate.AsAtDate = new DateTime(2026, 1, 31);
                Dictionary<int, double> balances = Balances(Build(options));
                Assert.Equal(700, balances[FinCompany.Chequing], 6);
                Assert.Equal(300, balances[FinCompany.Rent], 6);
                Assert.Equal(1000, Math.Abs(balances[FinCompany.Sales]), 6);
            }
        }
    }
}
