/*
 * Checks two payroll reports driven through the SDK over a company filled by
 * PayProjCompanyLists.WithLists, where each post call runs one SQL statement and fills its ?
 * placeholders from the array in order. The first test seeds year-to-date incomes and deductions
 * and reads the grouped employee list with every column added. The second seeds dated pay records
 * and reads the detail report of one employee over March. Both turn the viewer into string rows
 * with VendCustCompany.Rows and pick a row by a cell's text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Accounting.Tests.VendCust;
using SimplySDK.Reports.GroupedList;
using SimplySDK.Reports.Payroll;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.PayProj
{
    /// <summary>The grouped employee list and the employee detail report through the SDK, from posted payroll.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class EmployeeListReportTests
    {
        /// <summary>Each employee, grouped list with all its columns: the year's gross pay, deductions and net pay.</summary>
        [Fact]
        public void GroupedEmployeeListShowsTheYearsPay()
        {
            PayProjCompanyLists.WithLists(post =>
            {
                // Employee 2 gets no tEmpPy2 rows, so its deductions cell is expected to read 0
                // and its net pay to equal its gross of 9000.
                post("INSERT INTO tEmp (lId, sName, sCity, nProvNum, nPayPeriod, lCompId) VALUES (1, ?, 'Ottawa', 0, 26, 1), (2, ?, 'Hull', 0, 26, 1)", new object[] { "Archer, Ann", "Baker, Bob" });
                // Employee 1's two incomes add up to the gross cell: 30000 + 1200 = 31200; less
                // the 500 + 4000 deductions seeded next, that leaves 26700 net.
                post("INSERT INTO tEmpPy1 (lCompId, lEmpId, lIncId, dAmtYtd) VALUES (1, 1, 6, 30000), (1, 1, 5, 1200), (1, 2, 6, 9000)", new object[0]);
                post("INSERT INTO tEmpPy2 (lCompId, lEmpId, lDedId, dAmtYtd) VALUES (1, 1, 1, 500), (1, 1, 3, 4000)", new object[0]);

                var report = new EmployeeGroupedListReportSDK();
                ReportColumnsSDK columns = report.DoReport().ReportColumns;
                columns.CustomReportColumnSettings = true;
                // The five cells checked after the first are name, city, gross, deductions and net
                // pay, so the asserts depend on every column being added here.
                columns.AddAllColumns();
                List<string[]> rows = VendCustCompany.Rows(report.ClickOKWithOptions());
                // Single fails the test if the name is found in no row or in more than one.
                Assert.Equal(new[] { "Archer, Ann", "Ottawa", "31200", "4500", "26700" }, rows.Single(r => r.Contains("Archer, Ann")).Skip(1).Take(5).ToArray());
                Assert.Equal(new[] { "Baker, Bob", "Hull", "9000", "0", "9000" }, rows.Single(r => r.Contains("Baker, Bob")).Skip(1).Take(5).ToArray());
            });
        }

        /// <summary>
        /// The chosen employee's pays of the period: each with its gross pay, the amount withheld (EI and tax), the net pay and
        /// its deductions; the pay outside the period left out, and the period's total.
        /// </summary>
        [Fact]
        public void EmployeeDetailListsThePaysOfThePeriod()
        {
            PayProjCompanyLists.WithLists(post =>
            {
                PayProjCompany.PayrollSettings(post, "I6=Regular", "D1=EI", "D3=Tax");
                post("INSERT INTO tEmp (lId, sName, nProvNum, nPayPeriod, lCompId) VALUES (1, ?, 0, 26, 1), (2, ?, 0, 26, 1)", new object[] { "Archer, Ann", "Baker, Bob" });
                // Pays 1 and 2 fall in March for employee 1; pay 3 is in April and pay 4 belongs
                // to employee 2, so neither may appear in employee 1's March report.
                post("INSERT INTO tPyDet (lId, lChqId, lEmpId, dtPayDate, dtPrdEnd, sSource, nPayPeriod, dGross, dHrsWorked) VALUES " +
                    "(1, 1, 1, '2025-03-14', '2025-03-14', 'CHQ-1', 26, 1500, 80), (2, 2, 1, '2025-03-28', '2025-03-28', 'CHQ-2', 26, 1600, 80), " +
                    "(3, 3, 1, '2025-04-11', '2025-04-11', 'CHQ-3', 26, 1700, 80), (4, 4, 2, '2025-03-14', '2025-03-14', 'CHQ-4', 26, 900, 40)", new object[0]);
                // Rate times hours gives each pay's regular amount: 18.75 × 80 = 1500 and 20 × 80
                // = 1600.
                post("INSERT INTO tPyDet1 (lPyDetId, lIncId, nType, dAmtPrUnit, dUnitsPrPd, dPeriodHrs, dAmtPerPd) VALUES (1, 6, 0, 18.75, 0, 80, 1500), (2, 6, 0, 20, 0, 80, 1600)", new object[0]);
                // Pay 1 withholds 25 + 300 = 325, leaving 1500 - 325 = 1175; pay 2 withholds 26 +
                // 320 = 346, leaving 1254; the item 1 amount is also the last cell checked.
                post("INSERT INTO tPyDet2 (lPyDetId, lDedId, lEmpId, dAmount) VALUES (1, 1, 1, 25), (1, 3, 1, 300), (2, 1, 1, 26), (2, 3, 1, 320)", new object[0]);

                var report = new EmployeeReportSDK();
                var options = (EmployeeReportOptionsSDK)report.DoReport();
                Assert.True(options.SelectDetail());
                Assert.True(options.SelectEmployeeByName("Archer, Ann"));
                options.SetStartDate("2025-03-01");
                options.SetFinishDate("2025-03-31");
                List<string[]> rows = VendCustCompany.Rows(report.ClickOKWithOptions());
                Assert.Equal(new[] { "CHQ-1", "1500", "0", "325", "1175", "25" }, rows.Single(r => r.Contains("CHQ-1")).Skip(2).Take(6).ToArray());
                Assert.Equal(new[] { "CHQ-2", "1600", "0", "346", "1254", "26" }, rows.Single(r => r.Contains("CHQ-2")).Skip(2).Take(6).ToArray());
                Assert.DoesNotContain(rows, r => r.Contains("CHQ-3") || r.Contains("CHQ-4"));
                // The total row adds the two March pays: 1500 + 1600 = 3100 gross, 325 + 346 = 671
                // withheld and 1175 + 1254 = 2429 net.
                Assert.Equal(new[] { "Total", "3100", "0", "671", "2429" }, rows.Single(r => r.Contains("Total")).Skip(1).Take(5).ToArray());
            });
        }
    }
}
