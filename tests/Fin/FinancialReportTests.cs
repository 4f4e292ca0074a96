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
            Assert.True(options.EnableOKButton);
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
    }
}
