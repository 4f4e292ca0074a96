/*
 * Checks payroll reports against rows posted directly into a fresh company from PayProjCompany.
 * Each test names payroll items, posts employees, year-to-date amounts and pays, then sets up an
 * options model and reads the result. Build is shared with the project report tests: it runs an
 * options model's builder and returns the viewer's raw rows in index order. The last three tests
 * instead drive the SDK report objects: they choose summary, set the date range on the options
 * model, and read cells of the viewer returned by ClickOKWithOptions, by 1-based row and column.
 */
using System;
using System.Collections.Generic;
using Accounting.Tests.Support;
using Sage.Simply.DataViewerFramework.Data;
using System.Linq;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.PayrollReports.DeductionExpenseReport;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Simply.Domain.Reports.PayrollReports.RemittanceReports;
using Simply.Domain.Reports.PayrollReports.PIERReport;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.Payroll;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.PayProj
{
    /// <summary>Payroll reports built through their options models and builders from posted payroll.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class PayrollReportTests
    {
        /// <summary>Builds the report of the options as the program does; the rows the viewer got.</summary>
        internal static List<object> Build(ReportOptionsModel options)
        {
            Report report = new Report(options);
            ReportBuilder builder = options.CreateReportBuilder();
            // BuildReport must return true; the second argument is passed as null, and the rows
            // are then read from the builder's viewer.
            Assert.True(builder.BuildReport(report, null));
            // Rows are taken by index from 0 to Count() - 1 in raw order, without the viewer's
            // CreateStructure, which sorts them; tests that check row order call it themselves.
            RawData data = builder.Viewer.RawData;
            var rows = new List<object>();
            for (int i = 0; i < data.Count(); i++)
            {
                rows.Add(data.GetData(i));
            }
            return rows;
        }

        /// <summary>
        /// Pensionable and insurable earnings: the year's earnings and the CPP/EI deducted for the
        /// chosen employee, the amounts expected on those earnings at the year's rates, and the
        /// deficiencies between them; an employee not chosen is left out.
        /// </summary>
        [Fact]
        public void PierReportComparesTheDeductionsWithThoseExpectedOnTheEarnings()
        {
            PayProjCompany.With(post =>
            {
                // Incomes 2 and 5 are named; every other income and deduction ID is still posted,
                // unnamed.
                PayProjCompany.PayrollSettings(post, "I2=Benefits", "I5=Vac. Paid");
                post("INSERT INTO tEmp (lId, sName, nProvNum, nPayPeriod, lCompId) VALUES (1, ?, 0, 26, 1)", new object[] { "Archer, Ann" });
                post("INSERT INTO tEmp (lId, sName, nProvNum, nPayPeriod, lCompId) VALUES (2, ?, 0, 26, 1)", new object[] { "Baker, Bob" });
                // Year-to-date insurable and pensionable earnings are 50000 for Ann and 10000 for
                // Bob; Bob's must not reach the report, since only employee 1 is chosen.
                post("INSERT INTO tPyYTD (lEmpId, dEIEarn, dPenEarn) VALUES (1, 50000, 50000)", new object[0]);
                post("INSERT INTO tPyYTD (lEmpId, dEIEarn, dPenEarn) VALUES (2, 10000, 10000)", new object[0]);
                // Ann's incomes 2 and 5, 2000 + 48000, make up the 50000 gross pay asserted below.
                post("INSERT INTO tEmpPy1 (lCompId, lEmpId, lIncId, dAmtYtd) VALUES (1, 1, 2, 2000)", new object[0]);
                post("INSERT INTO tEmpPy1 (lCompId, lEmpId, lIncId, dAmtYtd) VALUES (1, 1, 5, 48000)", new object[0]);
                // Deduction 1 is read back as EI deducted (800) and deduction 2 as CPP/QPP
                // deducted (2700).
                post("INSERT INTO tEmpPy2 (lCompId, lEmpId, lDedId, dAmtYtd) VALUES (1, 1, 1, 800)", new object[0]);
                post("INSERT INTO tEmpPy2 (lCompId, lEmpId, lDedId, dAmtYtd) VALUES (1, 1, 2, 2700)", new object[0]);
                // Three unreversed cheques, dated the 15th of January, February and March, give
                // the count of 3 pay cheques.
                for (int chq = 1; chq <= 3; chq++)
                {
                    post("INSERT INTO tPrlHdr (lChqId, lEmpId, dtDate, bReversed, bReversal) VALUES (?, 1, ?, 0, 0)",
                        new object[] { chq, new DateTime(2025, chq, 15) });
                }

                var options = new PIERReportOptions();
                options.InitAsDefaultTemplate();
                // This year is fiscal 2025, the year PayProjCompany sets, with a session date of
                // 31 December 2025.
                options.IsThisYear = true;
                // The default template's employee selection is emptied so that only employee 1
                // stays chosen.
                options.EmployeeCategory.SelectedItemIdList.Clear();
                options.EmployeeCategory.SelectedItemIdList.Add(1);

                // Exactly one row must come back, and it must be a PIERRptRecord for Ann.
                PIERRptRecord row = Assert.IsType<PIERRptRecord>(Assert.Single(Build(options)));
                Assert.Equal(1, row.EmpId);
                Assert.Equal(50000, row.GrossPay, 2);
                Assert.Equal(3.0, row.NumPayCheques);
                Assert.Equal(2700, row.DeductedCPPQPP, 2);
                Assert.Equal(800, row.DeductedEI, 2);
                // 2025: CPP 5.95% of (50000 - 3500); EI 1.64% of 50000
                Assert.Equal(2766.75, row.ExpectedCPPQPPByEarning, 2);
                Assert.Equal(820.00, row.ExpectedEIByEarning, 2);
                // A deficiency is deducted less expected: 2700 - 2766.75 = -66.75 for CPP and 800
                // - 820 = -20 for EI.
                Assert.Equal(-66.75, row.DeficiencyCPPQPP, 2);
                Assert.Equal(-20.00, row.DeficiencyEI, 2);
            });
        }

        /// <summary>
        /// Employee summary: the chosen employee's year-to-date regular pay and deductions, each on
        /// its line, and the net pay they leave; the other employee is left out.
        /// </summary>
        [Fact]
        public void EmployeeSummaryShowsTheYearsIncomesDeductionsAndNetPay()
        {
            PayProjCompany.With(post =>
            {
                // The lines below are found by the labels the report shows, such as "Vacation
                // Paid" and "Income Tax", which differ from the names posted here for I5 and D3.
                PayProjCompany.PayrollSettings(post, "I6=Regular", "I2=Benefits", "I5=Vac. Paid", "D1=EI", "D3=Tax");
                post("INSERT INTO tEmp (lId, sName, nProvNum, nPayPeriod, lCompId) VALUES (1, ?, 0, 26, 1)", new object[] { "Archer, Ann" });
                post("INSERT INTO tEmp (lId, sName, nProvNum, nPayPeriod, lCompId) VALUES (2, ?, 0, 26, 1)", new object[] { "Baker, Bob" });
                // Bob's 9000 of regular pay is posted so that leaving him out shows in the totals.
                post("INSERT INTO tPyYTD (lEmpId, dEIEarn, dPenEarn) VALUES (1, 31000, 31000)", new object[0]);
                post("INSERT INTO tPyYTD (lEmpId, dEIEarn, dPenEarn) VALUES (2, 9000, 9000)", new object[0]);
                post("INSERT INTO tEmpPy1 (lCompId, lEmpId, lIncId, dAmtYtd) VALUES (1, 1, 6, 30000)", new object[0]);
                post("INSERT INTO tEmpPy1 (lCompId, lEmpId, lIncId, dAmtYtd) VALUES (1, 1, 5, 1200)", new object[0]);
                post("INSERT INTO tEmpPy1 (lCompId, lEmpId, lIncId, dAmtYtd) VALUES (1, 2, 6, 9000)", new object[0]);
                post("INSERT INTO tEmpPy2 (lCompId, lEmpId, lDedId, dAmtYtd) VALUES (1, 1, 1, 500)", new object[0]);
                post("INSERT INTO tEmpPy2 (lCompId, lEmpId, lDedId, dAmtYtd) VALUES (1, 1, 3, 4000)", new object[0]);

                var options = new EmployeeReportOptions();
                options.InitAsDefaultTemplate();
                // Summary for this year; after the template's list is cleared, only employee 1 is
                // selected.
                options.IsSummary = true;
                options.IsThisYear = true;
                options.EmployeeSelect.SelectedItemIdList.Clear();
                options.EmployeeSelect.SelectedItemIdList.Add(1);

                // Only rows of type EmployeeSumDispDetailBase count; each carries an income label
                // and value beside a deduction label and value.
                List<EmployeeSumDispDetailBase> lines = Build(options).OfType<EmployeeSumDispDetailBase>().ToList();
                // Single requires each label to occur on exactly one line, so a missing or
                // repeated label fails the test.
                Func<string, double> income = label => lines.Single(l => l.IncomeLabel == label).IncomeData;
                Func<string, double> deduction = label => lines.Single(l => l.DeductLabel == label).DeductData;
                Assert.Equal(30000, income("Regular"), 2);
                Assert.Equal(1200, income("Vacation Paid"), 2);
                Assert.Equal(500, deduction("EI"), 2);
                Assert.Equal(4000, deduction("Income Tax"), 2);
                // gross paid 31200 (regular and vacation) less the 4500 withheld
                Assert.Equal(26700, deduction("Net Pay"), 2);
            });
        }

        /// <summary>
        /// Job category summary: the employees of the chosen category are added up into the
        /// category's lines (regular pay, EI, net pay); an employee of another category is left out.
        /// </summary>
        [Fact]
        public void JobCategorySummaryAddsUpTheCategorysEmployees()
        {
            PayProjCompany.With(post =>
            {
                PayProjCompany.PayrollSettings(post, "I6=Regular", "D1=EI");
                post("INSERT INTO tJobCat (lId, sName, bActive) VALUES (1, ?, 1)", new object[] { "Sales" });
                post("INSERT INTO tJobCat (lId, sName, bActive) VALUES (2, ?, 1)", new object[] { "Service" });
                // Columns are employee ID, name, job category, earnings (used for insurable,
                // pensionable and regular pay alike) and EI deducted; Cole is in category 2.
                object[][] employees = { new object[] { 1, "Archer, Ann", 1, 1000.0, 20.0 },
                                         new object[] { 2, "Baker, Bob", 1, 2000.0, 40.0 },
                                         new object[] { 3, "Cole, Cy", 2, 5000.0, 99.0 } };
                foreach (object[] e in employees)
                {
                    // Each employee gets the same four rows, filled from its array.
                    post("INSERT INTO tEmp (lId, sName, lJobCatId, nProvNum, nPayPeriod, lCompId) VALUES (?, ?, ?, 0, 26, 1)", new[] { e[0], e[1], e[2] });
                    post("INSERT INTO tPyYTD (lEmpId, dEIEarn, dPenEarn) VALUES (?, ?, ?)", new[] { e[0], e[3], e[3] });
                    post("INSERT INTO tEmpPy1 (lCompId, lEmpId, lIncId, dAmtYtd) VALUES (1, ?, 6, ?)", new[] { e[0], e[3] });
                    post("INSERT INTO tEmpPy2 (lCompId, lEmpId, lDedId, dAmtYtd) VALUES (1, ?, 1, ?)", new[] { e[0], e[4] });
                }

                var options = new JobCategoryReportOptions();
                options.InitAsDefaultTemplate();
                options.IsSummary = true;
                options.IsThisYear = true;
                options.JobCategoryMultiSelect.SelectedItemIdList.Clear();
                // Only category 1, Sales, is selected.
                options.JobCategoryMultiSelect.SelectedItemIdList.Add(1);

                List<EmployeeSumDispDetailBase> lines = Build(options).OfType<EmployeeSumDispDetailBase>().ToList();
                Func<string, double> income = label => lines.Single(l => l.IncomeLabel == label).IncomeData;
                Func<string, double> deduction = label => lines.Single(l => l.DeductLabel == label).DeductData;
                // Ann and Bob add up to regular 1000 + 2000 = 3000, EI 20 + 40 = 60 and net 3000 -
                // 60 = 2940; Cole's 5000 and 99 stay out.
                Assert.Equal(3000, income("Regular"), 2);
                Assert.Equal(60, deduction("EI"), 2);
                Assert.Equal(2940, deduction("Net Pay"), 2);
            });
        }

        /// <summary>
        /// Deductions and expenses summary, through the SDK: each item adds up what the pays of the
        /// period hold of it (EI with the employer's share); a pay after the period is left out.
        /// </summary>
        [Fact]
        public void DeductionsSummaryAddsUpEachItemOverThePaysOfThePeriod()
        {
            PayProjCompany.With(post =>
            {
                // Only deductions 1 and 10 are named; they are the two items the pays below hold.
                PayProjCompany.PayrollSettings(post, "D1=EI", "D10=Union");
                post("INSERT INTO tEmp (lId, sName, nProvNum, nPayPeriod, lCompId) VALUES (1, ?, 0, 26, 1), (2, ?, 0, 26, 1)", new object[] { "Archer, Ann", "Baker, Bob" });
                // Columns are pay ID (also its cheque ID and source P1, P2, P3), employee, pay
                // date, EI withheld, EI employer share and union dues; pay 3 falls in February.
                object[][] pays = { new object[] { 1, 1, new DateTime(2025, 1, 15), 20.0, 28.0, 15.0 },
                                    new object[] { 2, 2, new DateTime(2025, 1, 31), 30.0, 42.0, 0.0 },
                                    new object[] { 3, 1, new DateTime(2025, 2, 15), 99.0, 99.0, 99.0 } };
                foreach (object[] pay in pays)
                {
                    post("INSERT INTO tPyDet (lId, lChqId, lEmpId, dtPayDate, sSource) VALUES (?, ?, ?, ?, ?)", new[] { pay[0], pay[0], pay[1], pay[2], "P" + pay[0] });
                    // Each pay gets two detail lines: deduction 1 with its employer share, and
                    // deduction 10 with none; the seven values fill the ? marks in that order.
                    post("INSERT INTO tPyDet2 (lPyDetId, lDedId, lEmpId, dAmount, dAmtEmpr) VALUES (?, 1, ?, ?, ?), (?, 10, ?, ?, 0)",
                        new[] { pay[0], pay[1], pay[3], pay[4], pay[0], pay[1], pay[5] });
                }

                // Both items get the same linked account, after the pays are posted and before the
                // report is run.
                post("UPDATE tCompPy6 SET lLnkAcAcc = 23000000 WHERE lId IN (1, 10)", new object[0]);

                var report = new DeductionsAndExpensesReportSDK();
                // DoReport returns the SDK report's options object; summary and all items must be
                // selectable on it before the dates are set on its model.
                var options = (DeductionsAndExpensesReportOptionsSDK)report.DoReport();
                Assert.True(options.SelectSummary());
                Assert.True(options.AreAllDedExpSelected());
                var model = (DedExpReportOptionsModel)options.ReportOptions;
                // The range is January only, so pay 3 of 15 February is left out.
                model.DateRange.StartDate = new DateTime(2025, 1, 1);
                model.DateRange.EndDate = new DateTime(2025, 1, 31);
                ReportViewerSDK viewer = report.ClickOKWithOptions();
                Assert.NotNull(viewer);
                // an item's line: its name, then the total of its amounts
                Func<string, double> total = name =>
                {
                    // Body rows run from 1 to GetBodyCount; the first row whose column 1 holds the
                    // name gives its total from column 2, and a missing name fails the test.
                    for (int row = 1; row <= viewer.GetBodyCount; row++)
                        if (viewer.GetTextFromCell(row, 1) == name)
                            return viewer.GetDoubleFromCell(row, 2);
                    throw new Xunit.Sdk.XunitException("no line " + name);
                };
                // EI adds both shares of pays 1 and 2, 20 + 28 + 30 + 42 = 120; union is 15 + 0 =
                // 15.
                Assert.Equal(120, total("EI"), 2);
                Assert.Equal(15, total("Union"), 2);
                // The last body row carries the grand total in its first column: 120 + 15 = 135.
                Assert.Equal(135, viewer.GetDoubleFromCell(viewer.GetBodyCount, 1), 2);
            });
        }

        /// <summary>
        /// Remittance summary, through the SDK: what the authority's item (EI) was withheld for in the period,
        /// less what was paid to the authority, is the balance owed.
        /// </summary>
        [Fact]
        public void RemittanceSummaryOwesTheWithheldLessThePayments()
        {
            PayProjCompany.With(post =>
            {
                PayProjCompany.PayrollSettings(post, "D1=EI");
                // Deduction 1 is remitted to authority 5, with a balance forward of 10 as of 1
                // January 2025.
                post("UPDATE tCompPy6 SET lPayAuthId = 5, dtBalFwd = ?, dBalFwd = 10, bBalFwd = 1, lLnkAcAcc = 23000000 WHERE lId = 1", new object[] { new DateTime(2025, 1, 1) });
                // Vendor 5 is the authority the item above points to.
                post("INSERT INTO tVendor (lId, sName, bInactive) VALUES (5, ?, 0)", new object[] { "Receiver General" });
                post("INSERT INTO tEmp (lId, sName, nProvNum, nPayPeriod, lCompId) VALUES (1, ?, 0, 26, 1)", new object[] { "Archer, Ann" });
                post("INSERT INTO tPyDet (lId, lChqId, lEmpId, dtPayDate, sSource, lVersion) VALUES (1, 1, 1, ?, 'P1', 9000), (2, 2, 1, ?, 'P2', 9000)",
                    new object[] { new DateTime(2025, 1, 15), new DateTime(2025, 1, 31) });
                // EI amounts and employer shares, 20 + 28 on pay 1 and 30 + 42 on pay 2, make up
                // the 120 withheld.
                post("INSERT INTO tPyDet2 (lPyDetId, lDedId, lEmpId, dAmount, dAmtEmpr) VALUES (1, 1, 1, 20, 28), (2, 1, 1, 30, 42)", new object[0]);
                // A record to vendor 5 dated 31 January, with one line of 50 sourced EI; the
                // report shows this as paid to the authority.
                post("INSERT INTO tITRec (lId, nJournal, dtJournal, dtUsing, lVenCusId, bReversal, bReversed) VALUES (1, 22, ?, ?, 5, 0, 0)", new object[] { new DateTime(2025, 1, 31), new DateTime(2025, 1, 31) });
                // The line's inventory ID is the tag PayrollRemittanceUtil gives for deduction 1,
                // which ties the payment to that item.
                post("INSERT INTO tITRLine (lITRecId, nLineNum, sSource, lInventId, dAmt, dPrice) VALUES (1, 1, 'EI', ?, 50, 0)", new object[] { PayrollRemittanceUtil.GetPayLiabTypeTag(1) });

                var report = new RemittanceReportSDK();
                var options = (RemittanceReportOptionsSDK)report.DoReport();
                Assert.True(options.SelectSummary());
                var model = (RemittanceReportOptionsModel)options.ReportOptions;
                model.DateRange.StartDate = new DateTime(2025, 1, 1);
                model.DateRange.EndDate = new DateTime(2025, 1, 31);
                model.PayrollAuthorityCategory.SelectedItemIdList.Clear();
                // Only authority 5 is selected.
                model.PayrollAuthorityCategory.SelectedItemIdList.Add(5);
                ReportViewerSDK viewer = report.ClickOKWithOptions();
                Assert.NotNull(viewer);
                // the item's line: withheld 120, paid 50, owing 80 with the balance forward of 10
                int ei = Enumerable.Range(1, viewer.GetBodyCount).Single(row => { try { return viewer.GetTextFromCell(row, 1) == "EI"; } catch (NullReferenceException) { return false; } });
                Assert.Equal(120, viewer.GetDoubleFromCell(ei, 2), 2);
                // The payment shows as -50 in column 4; column 5 is 10 + 120 - 50 = 80.
                Assert.Equal(-50, viewer.GetDoubleFromCell(ei, 4), 2);
                Assert.Equal(80, viewer.GetDoubleFromCell(ei, 5), 2);
            });
        }

        /// <summary>The remittance summary lists each selected authority once, its items under its name.</summary>
        [Fact]
        public void RemittanceSummaryGroupsTheItemsUnderTheirAuthority()
        {
            // The ledger lists are read from the database here, and the flag is reset whether the
            // body returns or throws.
            PayProjCompanyLists.WithLists(post =>
            {
                // Four items are named; no pays are posted, so only the order of the names is
                // checked.
                PayProjCompany.PayrollSettings(post, "D1=EI", "D2=Union", "D4=CPP", "D5=Dues");
                // EI and CPP go to the Receiver General, the union's items to the union local
                post("UPDATE tCompPy6 SET lPayAuthId = 5, dtBalFwd = ?, dBalFwd = 10, bBalFwd = 1, lLnkAcAcc = 23000000 WHERE lId IN (1, 4)", new object[] { new DateTime(2025, 1, 1) });
                post("UPDATE tCompPy6 SET lPayAuthId = 6, dtBalFwd = ?, dBalFwd = 10, bBalFwd = 1, lLnkAcAcc = 23000000 WHERE lId IN (2, 5)", new object[] { new DateTime(2025, 1, 1) });
                // These are the two vendors the items point to.
                post("INSERT INTO tVendor (lId, sName, bInactive) VALUES (5, ?, 0), (6, ?, 0)", new object[] { "Receiver General", "Local 7" });

                var report = new RemittanceReportSDK();
                var options = (RemittanceReportOptionsSDK)report.DoReport();
                Assert.True(options.SelectSummary());
                var model = (RemittanceReportOptionsModel)options.ReportOptions;
                model.DateRange.StartDate = new DateTime(2025, 1, 1);
                model.DateRange.EndDate = new DateTime(2025, 1, 31);
                model.PayrollAuthorityCategory.SelectedItemIdList.Clear();
                model.PayrollAuthorityCategory.SelectedItemIdList.Add(5);
                model.PayrollAuthorityCategory.SelectedItemIdList.Add(6);
                ReportViewerSDK viewer = report.ClickOKWithOptions();
                Assert.NotNull(viewer);
                // Expected order: Local 7 with Dues and Union under it, then Receiver General with
                // CPP and EI.
                var names = new[] { "Local 7", "Dues", "Union", "Receiver General", "CPP", "EI" };
                // Rows whose column 1 throws become null; keeping only the expected names and
                // comparing arrays checks both their order and that each appears once.
                var shown = Enumerable.Range(1, viewer.GetBodyCount).Select(row => { try { return viewer.GetTextFromCell(row, 1); } catch (NullReferenceException) { return null; } });
                Assert.Equal(names, shown.Where(names.Contains).ToArray());
            });
        }
    }
}
