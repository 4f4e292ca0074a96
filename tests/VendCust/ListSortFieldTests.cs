/*
 * Runs grouped list reports and the account list through the SDK with a custom sort on one field,
 * picked by its display name and descending. It then checks the order in which known names appear
 * in the output. Each test seeds rows whose sort values differ, calls DoReport to get the options,
 * and sets SortReport. The rows produced by ClickOKWithOptions are read through the shared Rows
 * helper and reduced with Order.
 */
using System.Linq;
using System.Collections.Generic;
using Accounting.Tests.Support;
using Accounting.Tests.PayProj;
using Accounting.Tests.Fin;
using SimplySDK.Reports.GroupedList;
using SimplySDK.Reports.ListReports;
using Sage.Simply.Domain.Entities;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The grouped employee, vendor and project lists and the account list through the SDK, sorted by a field picked by its name.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ListSortFieldTests
    {
        /// <summary>
        /// Maps each output row to the first of the given names it contains and drops rows holding
        /// none of them. Headers, totals and unrelated rows therefore fall away, and the result is
        /// the order of the names in the report. A row holding two names yields only the one listed
        /// first in names. A name found in two rows appears twice, which would fail the equality
        /// checks.
        /// </summary>
        private static string[] Order(List<string[]> rows, params string[] names)
        {
            return rows.Select(r => names.FirstOrDefault(r.Contains)).Where(n => n != null).ToArray();
        }

        /// <summary>Employees sorted by the year's gross pay, largest first.</summary>
        [Fact]
        public void GroupedEmployeeListSortedByGrossPay()
        {
            PayProjCompanyLists.WithLists(post =>
            {
                post("INSERT INTO tEmp (lId, sName, nProvNum, nPayPeriod, lCompId) VALUES (1, ?, 0, 26, 1), (2, ?, 0, 26, 1), (3, ?, 0, 26, 1)", new object[] { "Archer, Ann", "Baker, Bob", "Cole, Cy" });
                // Year-to-date amounts per employee and income: Bob has 30000 under income 6 and
                // 1200 under income 5, Cy has 12000 and Ann 9000. The expected order, Bob then Cy
                // then Ann, holds whether or not Bob's second amount counts toward gross pay.
                post("INSERT INTO tEmpPy1 (lCompId, lEmpId, lIncId, dAmtYtd) VALUES (1, 1, 6, 9000), (1, 2, 6, 30000), (1, 2, 5, 1200), (1, 3, 6, 12000)", new object[0]);

                var report = new EmployeeGroupedListReportSDK();
                var options = (EmployeeGroupedListReportOptionsSDK)report.DoReport();
                options.SortReport.UseCustomSortOrder = true;
                options.SortReport.SortByField1 = "Gross Pay Year to Date";
                options.SortReport.SortByDescend1 = true;
                Assert.Equal(new[] { "Baker, Bob", "Cole, Cy", "Archer, Ann" },
                    Order(VendCustCompany.Rows(report.ClickOKWithOptions()), "Archer, Ann", "Baker, Bob", "Cole, Cy"));
            });
        }

        /// <summary>Vendors sorted by their purchases this year, largest first.</summary>
        [Fact]
        public void GroupedVendorListSortedByYearToDate()
        {
            VendCustCompany.With(books =>
            {
                // Year-to-date amounts of 50, 700 and 120 give the descending order Bolt, Chain,
                // Anvil.
                books.Run("INSERT INTO tVendor (lId, sName, lCurrncyId, lDfltDptId, bInactive, dAmtYtd) VALUES (1, 'Anvil', 0, 0, 0, 50), (2, 'Bolt', 0, 0, 0, 700), (3, 'Chain', 0, 0, 0, 120)");

                var report = new VendorGroupedListReportSDK();
                var options = (VendorGroupedListReportOptionsSDK)report.DoReport();
                options.SortReport.UseCustomSortOrder = true;
                options.SortReport.SortByField1 = "Year to Date";
                options.SortReport.SortByDescend1 = true;
                Assert.Equal(new[] { "Bolt", "Chain", "Anvil" },
                    Order(VendCustCompany.Rows(report.ClickOKWithOptions()), "Anvil", "Bolt", "Chain"));
            });
        }

        /// <summary>Projects sorted by their start date, latest first.</summary>
        [Fact]
        public void GroupedProjectListSortedByStartDate()
        {
            VendCustCompany.With(books =>
            {
                // The start dates put Beta latest, then Gamma, then Alpha, which is the descending
                // order expected.
                books.Run("INSERT INTO tProject (lId, sName, sNameF, dtStart, bBudget, bInactive, nStatus) VALUES (1, 'Alpha', 'Alpha', '2025-03-01', 0, 0, 1), (2, 'Beta', 'Beta', '2026-01-05', 0, 0, 1), (3, 'Gamma', 'Gamma', '2025-09-10', 0, 0, 1)");

                var report = new ProjectGroupedListReportSDK();
                var options = report.DoReport();
                options.SortReport.UseCustomSortOrder = true;
                options.SortReport.SortByField1 = "Start Date";
                options.SortReport.SortByDescend1 = true;
                Assert.Equal(new[] { "Beta", "Gamma", "Alpha" },
                    Order(VendCustCompany.Rows(report.ClickOKWithOptions()), "Alpha", "Beta", "Gamma"));
            });
        }

        /// <summary>The chart's accounts sorted by number, last first (numbers of four digits, shown in reports, as the company's settings allow).</summary>
        [Fact]
        public void AccountListSortedByNumber()
        {
            // The expected order needs a chart holding these five accounts, so this test uses the
            // financial test company rather than the VendCust helper.
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                // Account numbers are shown in reports and set to four digits, and the settings
                // are saved before the report is created, so its options see them.
                CompOther.Instance.AcctInRpt = true;
                CompOther.Instance.AcctNumLen = 4;
                CompOther.Instance.Save();
                var report = new AcctListReportSDK();
                var options = report.DoReport();
                options.SortReport.UseCustomSortOrder = true;
                options.SortReport.SortByField1 = "No.";
                options.SortReport.SortByDescend1 = true;
                // Sorted by number, last first, Rent leads and Chequing ends, so the chart's
                // numbers rise from Chequing through Receivable, Payable and Sales to Rent.
                Assert.Equal(new[] { "Rent", "Sales", "Payable", "Receivable", "Chequing" },
                    Order(VendCustCompany.Rows(report.ClickOKWithOptions()), "Chequing", "Receivable", "Payable", "Sales", "Rent"));
            }
        }
    }
}
