using System.Linq;
using System.Collections.Generic;
using Accounting.Tests.Support;
using Accounting.Tests.PayProj;
using SimplySDK.Reports.GroupedList;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The grouped employee and vendor lists through the SDK, sorted by a field picked by its name.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ListSortFieldTests
    {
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
    }
}
