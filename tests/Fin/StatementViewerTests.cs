using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.Fin
{
    /// <summary>Financial statements read through the SDK's report viewer, as a third-party program reads a shown report.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class StatementViewerTests
    {
        /// <summary>
        /// The forecast based on the two months before the trend month (January's sales of 1000, February's of 200,
        /// January's rent of 300) shows each account's monthly average, and its group total, under the forecast's own
        /// group headings: only the postable accounts of the chart come in, not its own headings and totals.
        /// </summary>
        [Fact]
        public void ForecastThroughTheViewerShowsTheBaseMonthsAverageAndTheGroupTotals()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Post(3, new DateTime(2026, 2, 5), FinCompany.Chequing, FinCompany.Sales, 200);
                company.Open();
                var options = new ForecastReportOptionsModel();
                options.InitAsDefaultTemplate();
                options.IsSummary = false;
                options.BaseForecastOn = ForecastReportOptionsModel.ReportBaseForecastEnum.Prev2Month;
                options.AsOfTrendDate.AsAtDate = new DateTime(2026, 3, 31);
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(options), null));
                var viewer = new ReportViewerSDK(builder);
                Func<string, double> firstMonth = name => viewer.GetDoubleFromCell(Enumerable.Range(1, viewer.GetBodyCount)
                    .Single(r => viewer.GetCellByColumnIndex(r, 1)?.GetTextDisplayed() == name), 2);
                Assert.Equal(600, firstMonth("Sales"), 6);
                Assert.Equal(600, firstMonth("Total Revenue"), 6);
                Assert.Equal(150, firstMonth("Total Expenses"), 6);
                Assert.Equal(450, firstMonth("NET INCOME"), 6);
            }
        }

        /// <summary>
        /// The summary form folds the same forecast into one line per margin group: revenue 600, operating expenses 150 (not
        /// cost of goods sold, so the gross margin is the revenue), and leaves out the empty farm revenue line; every line is named.
        /// </summary>
        [Fact]
        public void ForecastSummaryFoldsTheAccountsIntoTheMarginGroups()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Post(3, new DateTime(2026, 2, 5), FinCompany.Chequing, FinCompany.Sales, 200);
                company.Open();
                var options = new ForecastReportOptionsModel();
                options.InitAsDefaultTemplate();
                options.IsSummary = true;
                options.BaseForecastOn = ForecastReportOptionsModel.ReportBaseForecastEnum.Prev2Month;
                options.AsOfTrendDate.AsAtDate = new DateTime(2026, 3, 31);
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(options), null));
                var viewer = new ReportViewerSDK(builder);
                var rows = Enumerable.Range(1, viewer.GetBodyCount).Where(r => viewer.GetCellByColumnIndex(r, 2) != null)
                    .ToDictionary(r => viewer.GetCellByColumnIndex(r, 1).GetTextDisplayed(), r => viewer.GetDoubleFromCell(r, 2));
                Assert.Equal(600, rows["Revenue"], 6);
                Assert.Equal(150, rows["Expenses"], 6);
                Assert.Equal(600, rows["GROSS MARGIN"], 6);
                Assert.Equal(450, rows["INCOME FROM OPERATIONS"], 6);
                Assert.Equal(450, rows["NET INCOME"], 6);
                Assert.DoesNotContain("Farming Revenue", rows.Keys);
            }
        }

        /// <summary>The default base, the same month last year, is that one month: March 2025 for a trend date in March 2026.</summary>
        [Fact]
        public void ForecastOnTheSameMonthLastYearTakesThatMonthOnly()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                var options = new ForecastReportOptionsModel();
                options.InitAsDefaultTemplate();
                options.AsOfTrendDate.AsAtDate = new DateTime(2026, 3, 15);
                Assert.Equal(ForecastReportOptionsModel.ReportBaseForecastEnum.SameMonthPrevYr, options.BaseForecastOn);
                Assert.Equal(new DateTime(2025, 3, 1), options.ForecastStartDate);
                Assert.Equal(new DateTime(2025, 3, 31), options.ForecastEndDate);
            }
        }

        /// <summary>Shown by department, an account the departments leave out (rent) keeps its average beside the departmental sales.</summary>
        [Fact]
        public void ForecastByDepartmentShowsAnAccountWithoutDepartments()
        {
            using (FinCompany company = DepartmentalSales())
            {
                Assert.Equal(150, ForecastByDepartment().First(l => l.AccountNum == FinCompany.Rent).Balances[0], 6);
            }
        }

        /// <summary>
        /// A trend entered for department 2 only (no change) keeps department 2's sales at their average (100), though
        /// department 1 before it has no trend.
        /// </summary>
        [Fact]
        public void ForecastByDepartmentAppliesEachDepartmentsOwnTrend()
        {
            using (FinCompany company = DepartmentalSales())
            {
                FinancialStateRptLine sales = ForecastByDepartment(new ForecastTrendData { AccountId = FinCompany.Sales, DepartmentId = 2, ProjectedTrend = 0 })
                    .First(l => l.AccountNum == FinCompany.Sales);
                Assert.Equal(100, Math.Abs(sales.Departments.Single(d => d.DeptID == 2).Balances[0]), 6);
            }
        }

        /// <summary>
        /// The company (Pro edition) using departments: January's sales of 1000 on department 1, February's of 200 on
        /// department 2; rent (300 in January) has no departments.
        /// </summary>
        private static FinCompany DepartmentalSales()
        {
            FinCompany company = FinCompany.Create();
            company.Post(3, new DateTime(2026, 2, 5), FinCompany.Chequing, FinCompany.Sales, 200);
            company.Sql("UPDATE tFileVer SET nDBType = 1");
            company.Sql("INSERT INTO tActDpt (lId, sDeptCode, sDeptDesc, bActive) VALUES (1, 'D1', 'East', 1), (2, 'D2', 'West', 1)");
            company.Sql("INSERT INTO tActDRel (lAcctIntId, lDeptIntId) VALUES (12, 1), (12, 2)");
            company.Sql("UPDATE tJEntAct SET lAcctDptId = ? WHERE lAcctId = ? AND lJEntId = ?", 1, FinCompany.Sales, 1);
            company.Sql("UPDATE tJEntAct SET lAcctDptId = ? WHERE lAcctId = ? AND lJEntId = ?", 2, FinCompany.Sales, 3);
            company.Open();
            CompOther.Instance.UseDepartments = true;
            CompOther.Instance.Save();
            return company;
        }

        /// <summary>The account lines of the forecast by department on the two months before March 2026, with the trends entered.</summary>
        private static List<FinancialStateRptLine> ForecastByDepartment(params ForecastTrendData[] trends)
        {
            var options = new ForecastReportOptionsModel();
            options.InitAsDefaultTemplate();
            options.IsSummary = false;
            options.BaseForecastOn = ForecastReportOptionsModel.ReportBaseForecastEnum.Prev2Month;
            options.AsOfTrendDate.AsAtDate = new DateTime(2026, 3, 31);
            options.ShowDepartments = true;
            foreach (ForecastTrendData trend in trends)
            {
                options.ProjectedTrendModel.TrendList.Add(trend);
            }
            ReportBuilder builder = options.CreateReportBuilder();
            Assert.True(builder.BuildReport(new Report(options), null));
            return Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i) as FinancialStateRptLine)
                .Where(l => l != null && l.AccountID != 0).ToList();
        }
    }
}
