using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Reports.TimeBilling.Timesheet;
using SimplySDK.Reports.Support;
using SimplySDK.Reports.TimeBilling.TBReports.Billing;
using Xunit;

namespace Accounting.Tests.PayProj
{
    /// <summary>Time reports built through their options models and builders from posted time slips.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class TimeReportTests
    {
        private static void Slip(Action<string, object[]> post, int id, int emp, DateTime date, params int[][] lines)
        {
            post("INSERT INTO tTSRec (lId, lEmpId, dtDate, sSource) VALUES (?, ?, ?, ?)", new object[] { id, emp, date, "TS" + id });
            short n = 0;
            foreach (int[] line in lines)
            {
                // line: pay rate position, pay time
                post("INSERT INTO tTSLine (lTSRecId, lTSLineId, nLineNum, nPayRate, lPayTime) VALUES (?, ?, ?, ?, ?)",
                    new object[] { id, ++n, n, (short)line[0], line[1] });
            }
        }

        /// <summary>A row's non-payroll, first and second pay-rate time, and its whole time.</summary>
        private static int[] Totals(IPropValLookup row)
        {
            var totals = (List<int>)row.GetPropertyValue("Totals");
            return new[] { totals[0], totals[1], totals[2], totals.Sum() };
        }

        /// <summary>
        /// Time sheet summary: one row a day for the chosen employee, each adding up the day's
        /// slip lines by pay rate (non-payroll time first); the other employee's slips and a
        /// slip after the range are left out.
        /// </summary>
        [Fact]
        public void TimeSheetSummaryAddsUpEachDaysTimeByPayRate()
        {
            PayProjCompany.With(post =>
            {
                PayProjCompany.PayrollSettings(post, "I6=Regular", "I7=Overtime 1");
                post("INSERT INTO tEmp (lId, sName, lCompId) VALUES (1, ?, 1)", new object[] { "Archer, Ann" });
                post("INSERT INTO tEmp (lId, sName, lCompId) VALUES (2, ?, 1)", new object[] { "Baker, Bob" });
                Slip(post, 1, 1, new DateTime(2025, 3, 3), new[] { 1, 480 }, new[] { 2, 60 }, new[] { 0, 30 });
                Slip(post, 2, 1, new DateTime(2025, 3, 3), new[] { 1, 30 });
                Slip(post, 3, 1, new DateTime(2025, 3, 4), new[] { 1, 420 });
                Slip(post, 4, 2, new DateTime(2025, 3, 3), new[] { 1, 999 });
                Slip(post, 5, 1, new DateTime(2025, 4, 1), new[] { 1, 999 });

                var options = new TimeSheetOptions();
                options.InitAsDefaultTemplate();
                options.IsSummary = true;
                options.DateRange.StartDate = new DateTime(2025, 3, 3);
                options.DateRange.EndDate = new DateTime(2025, 3, 9);
                options.EmployeeCategory.SelectedItemIdList.Clear();
                options.EmployeeCategory.SelectedItemIdList.Add(1);

                List<IPropValLookup> rows = PayrollReportTests.Build(options).Cast<IPropValLookup>().ToList();
                Assert.Equal(2, rows.Count);
                Assert.All(rows, r => Assert.Equal("Archer, Ann", r.GetPropertyValue("EmpName")));
                Assert.Equal(new DateTime(2025, 3, 3), rows[0].GetPropertyValue("Date"));
                Assert.Equal(new[] { 30, 510, 60, 600 }, Totals(rows[0]));
                Assert.Equal(new DateTime(2025, 3, 4), rows[1].GetPropertyValue("Date"));
                Assert.Equal(new[] { 0, 420, 0, 420 }, Totals(rows[1]));
            });
        }

        /// <summary>
        /// Time and billing by activity, through the SDK: the chosen activity's billable time and
        /// amount of the period's slips; a slip after the period is left out.
        /// </summary>
        [Fact]
        public void BillingByActivityTotalsTheActivitysBillableTime()
        {
            Bank.BankCompany.With(books =>
            {
                books.Run("INSERT INTO tEmp (lId, sName, lCompId) VALUES (1, 'Archer, Ann', 1)");
                books.Run("INSERT INTO tCustomr (lId, sName, lCurrncyId, bInactive) VALUES (1, 'Acme', 1, 0)");
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, bService, bServAct, bInactive, sSellUnit, dSellRel, dBuyRel) VALUES (1, 'C1', 'Consulting', 1, 1, 0, 'Hour', 1, 1)");
                int line = 0, home = Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID;
                foreach (object[] slip in new[] { new object[] { 1, new DateTime(2026, 1, 5), 90, 150.0 }, new object[] { 2, new DateTime(2026, 1, 7), 60, 100.0 }, new object[] { 3, new DateTime(2026, 2, 2), 999, 999.0 } })
                {
                    books.Run("INSERT INTO tTSRec (lId, lEmpId, dtDate, sSource) VALUES (?, 1, ?, ?)", slip[0], slip[1], "TS" + slip[0]);
                    books.Run("INSERT INTO tTSLine (lTSRecId, lTSLineId, nLineNum, lCustId, lInventId, nStatus, lCurrId, lActTime, lBillTime, dAmount, dAmtInv, bOnInv, nPayStatus, nPayRate, lPayTime) " +
                        "VALUES (?, ?, 1, 1, 1, 0, ?, ?, ?, ?, 0, 0, 0, 0, 0)", slip[0], ++line, home, slip[2], slip[2], slip[3]);
                }

                var report = new TBBillingActReportSDK();
                var options = (TBBillingActReportOptionsSDK)report.DoReport();
                Assert.True(options.SelectSummary());
                Assert.True(options.SelectActivityByNdx(1));
                var model = (Simply.Domain.Reports.TimeBilling.TBReports.TBBillingActOptions)options.ReportOptions;
                model.DateRange.StartDate = new DateTime(2026, 1, 1);
                model.DateRange.EndDate = new DateTime(2026, 1, 31);
                ReportViewerSDK viewer = report.ClickOKWithOptions();
                Assert.NotNull(viewer);
                // the activity's heading, its customer's line, a blank line, the totals
                Assert.Equal(4, viewer.GetBodyCount);
                Assert.Equal("Consulting   C1", viewer.GetTextFromCell(1, 1));
                Assert.Equal("Acme", viewer.GetTextFromCell(2, 1));
                // the activity's name column has no header, so header i titles cell column i + 1
                Assert.Equal("Billable Time", viewer.GetColumnHeaderTitleAt(2));
                Assert.Equal(150, viewer.GetDoubleFromCell(4, 3), 6);
                Assert.Equal("Billable Amount", viewer.GetColumnHeaderTitleAt(4));
                Assert.Equal(250, viewer.GetDoubleFromCell(4, 5), 6);
            });
        }
    }
}
