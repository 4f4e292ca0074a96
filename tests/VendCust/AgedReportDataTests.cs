using System;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain;
using Simply.Domain.Reports.VendCustReports;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.Support;
using SimplySDK.Reports.VendCustReports.VCAgedReports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// The customer aged report's data: each customer's balance as at a date, and the transactions of
    /// a customer the detail report ages (open ones, and paid ones whose last payment falls on or after
    /// the paid-invoice date).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class AgedReportDataTests
    {
        /// <summary>
        /// Invoice 1 (500, 200 paid on 2/10) is open; invoice 2 (300) was paid in full on 1/20; a
        /// payment dated after the as-at date does not count.
        /// </summary>
        private static void PostCustomerAccount(VendCustCompany books)
        {
            books.Customer(1, "Acme");
            books.Customer(2, "Bolt");
            books.CustTrans(10, 1, new DateTime(2026, 1, 5), "INV-1", 0, 30);
            books.CustLine(100, 10, new DateTime(2026, 1, 5), "INV-1", 0, 500);
            books.CustLine(101, 10, new DateTime(2026, 2, 10), "CHQ-7", 1, -200);
            books.CustLine(102, 10, new DateTime(2026, 3, 5), "CHQ-9", 1, -100);
            books.CustTrans(11, 1, new DateTime(2026, 1, 8), "INV-2", 0, 30);
            books.CustLine(110, 11, new DateTime(2026, 1, 8), "INV-2", 0, 300);
            books.CustLine(111, 11, new DateTime(2026, 1, 20), "CHQ-8", 1, -300);
        }

        /// <summary>
        /// The aged summary as at 2/28: invoice 1 (dated 1/5, 54 days old) is owed 300 in the 31 to 60 days column; Bolt owes
        /// nothing and is left out.
        /// </summary>
        [Fact]
        public void SummaryAgesEachCustomersBalanceAsAtADate()
        {
            VendCustCompany.With(books =>
            {
                PostCustomerAccount(books);

                var options = new VCAgedReportOptions(VersionFactoryDomain.Instance.CreateVCAgedReportDiffCust());
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<VCAgedOverdueSumRptRecord>(options, () =>
                {
                    options.IsSummary = true;
                    options.ReportDate.AsAtDate = new DateTime(2026, 2, 28);
                });

                VCAgedOverdueSumRptRecord acme = Assert.Single(rows);
                Assert.Equal(1, acme.VCId);
                Assert.Equal(300, acme.TotalAmt, 6);
                Assert.Equal(0, acme.CurrentAmt, 6);
                Assert.Equal(300, acme.Age1Amt, 6);
                Assert.Equal(0, acme.Age2Amt + acme.Age3Amt, 6);
            });
        }

        /// <summary>
        /// The customer and vendor aged summaries as at the session date (3/31): each one's balance of the invoices posted in
        /// March, then the total.
        /// </summary>
        [Fact]
        public void CustomerAndVendorSummariesShowEachBalanceAndTheTotal()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(1, "Acme");
                books.Customer(2, "Bolt");
                books.CustTrans(10, 1, new DateTime(2026, 3, 20), "1", 0, 30);
                books.CustLine(100, 10, new DateTime(2026, 3, 20), "1", 0, 170);
                books.CustTrans(11, 2, new DateTime(2026, 3, 25), "2", 0, 30);
                books.CustLine(110, 11, new DateTime(2026, 3, 25), "2", 0, 60);
                books.Vendor(1, "Northwind");
                books.VendTrans(20, 1, new DateTime(2026, 3, 20), "NP-1", 0);
                books.VendLine(200, 20, new DateTime(2026, 3, 20), "NP-1", 0, 60);

                Func<VCAgedOverdueReportDiff, string[]> summary = diff =>
                {
                    var options = new VCAgedReportOptions(diff);
                    options.InitializeToDoReport();
                    options.IsSummary = true;
                    ReportBuilder builder = options.CreateReportBuilder();
                    Assert.True(builder.BuildReport(new Report(options), null));
                    // name, total and current of each line with text
                    return VendCustCompany.Rows(new ReportViewerSDK(builder)).Select(r => string.Join("|", r.Skip(1).Take(3))).Where(r => r != "||").ToArray();
                };
                Assert.Equal(new[] { "Acme|170|170", "Bolt|60|60", "Outstanding|230|230" }, summary(VersionFactoryDomain.Instance.CreateVCAgedReportDiffCust()));
                Assert.Equal(new[] { "Northwind|60|60", "Outstanding|60|60" }, summary(VersionFactoryDomain.Instance.CreateVCAgedReportDiffVend()));
            });
        }

        /// <summary>
        /// The overdue summary as at 2/28: invoice 1 fell due on 2/4 (30 net days), so its 300 is 24 days overdue, in the first
        /// overdue column; nothing is current.
        /// </summary>
        [Fact]
        public void OverdueSummaryPutsEachBalanceByItsDueDate()
        {
            VendCustCompany.With(books =>
            {
                PostCustomerAccount(books);

                var options = new VCOverdueReportOptions(new VCOverdueReportDiffCust());
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<VCAgedOverdueSumRptRecord>(options, () =>
                {
                    options.IsSummary = true;
                    options.ReportDate.AsAtDate = new DateTime(2026, 2, 28);
                });

                VCAgedOverdueSumRptRecord acme = Assert.Single(rows);
                Assert.Equal(300, acme.TotalAmt, 6);
                Assert.Equal(0, acme.CurrentAmt, 6);
                Assert.Equal(300, acme.Age1Amt, 6);
            });
        }

        [Fact]
        public void DetailReadsOpenInvoicesAndPaidOnesFromThePaidDate()
        {
            VendCustCompany.With(books =>
            {
                PostCustomerAccount(books);
                DateTime asAt = new DateTime(2026, 2, 28);

                // paid invoices whose last payment is on or after 1/15: invoice 2 comes with invoice 1
                var trans = new VCTranRptDataList();
                trans.SelectCustomerAgedTrans(1, asAt, new DateTime(2026, 1, 15));
                Assert.Equal(new[] { 10, 10, 10, 11, 11 }, trans.Select(t => t.CusTr_lId).ToArray());
                Assert.Equal(500 - 200 - 100 + 300 - 300, trans.Sum(t => t.Amount), 6);

                // from 2/1 on, the invoice paid on 1/20 is left out
                trans = new VCTranRptDataList();
                trans.SelectCustomerAgedTrans(1, asAt, new DateTime(2026, 2, 1));
                Assert.Equal(new short[] { 0, 1, 1 }, trans.Select(t => t.CusTrDt_nTranType).ToArray());
                Assert.All(trans, t => Assert.Equal(10, t.CusTr_lId));
            });
        }

        /// <summary>The overdue detail report reads the customer's unpaid invoices only, with all their lines.</summary>
        [Fact]
        public void OverdueDetailReadsTheUnpaidInvoices()
        {
            VendCustCompany.With(books =>
            {
                PostCustomerAccount(books);

                var trans = new VCTranRptDataList();
                trans.SelectCustomerOverdueTrans(1);
                Assert.Equal(new[] { 100, 101, 102 }, trans.Select(t => t.CusTrDt_lId).ToArray());
                Assert.Equal(200, trans.Sum(t => t.Amount), 6);
            });
        }

        /// <summary>
        /// The overdue detail of a customer whose first open transaction holds only a payment (50 on 1/3, its invoice line
        /// cleared), then invoice 2 (200 on 1/5): the report is built and shows invoice 2.
        /// </summary>
        [Fact]
        public void OverdueDetailWithAPaymentBeforeTheFirstInvoice()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(1, "Acme");
                books.CustTrans(10, 1, new DateTime(2026, 1, 3), "INV-1", 0, 30);
                books.CustLine(100, 10, new DateTime(2026, 1, 3), "CHQ-1", 1, -50);
                books.CustTrans(11, 1, new DateTime(2026, 1, 5), "INV-2", 0, 30);
                books.CustLine(110, 11, new DateTime(2026, 1, 5), "INV-2", 0, 200);

                var options = new VCOverdueReportOptions(new VCOverdueReportDiffCust());
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<VCAgedOverdueDetRptRecord>(options, () => options.IsSummary = false);

                Assert.Equal("INV-2", Assert.Single(rows).Source);
            });
        }

        /// <summary>
        /// One customer chosen in the options (Bolt, whose invoice of 1/2 is open and overdue): the aged and the overdue
        /// report, summary and detail, show Bolt only.
        /// </summary>
        [Fact]
        public void OnlyTheChosenCustomerIsReported()
        {
            VendCustCompany.With(books =>
            {
                PostCustomerAccount(books);
                books.CustTrans(12, 2, new DateTime(2026, 1, 2), "INV-3", 0, 30);
                books.CustLine(120, 12, new DateTime(2026, 1, 2), "INV-3", 0, 50);
                foreach (bool summary in new[] { true, false })
                {
                    var aged = new VCAgedReportOptionsSDK(VersionFactoryDomain.Instance.CreateVCAgedReportDiffCust());
                    Assert.True(aged.SelectCustomerByName("Bolt"));
                    Assert.True(aged.IsOKEnabled());
                    var overdue = new VCOverdueReportOptions(new VCOverdueReportDiffCust());
                    overdue.InitializeToDoReport();
                    new SelectCategorySDK().SelectByName(overdue.VCMultiSelect, "Bolt");
                    foreach (VCOverdueReportOptions options in new[] { (VCOverdueReportOptions)aged.ReportOptions, overdue })
                    {
                        var rows = VendCustCompany.Report<VCAgedOverdueSumRptRecord>(options, () => options.IsSummary = summary);
                        Assert.NotEmpty(rows);
                        Assert.All(rows, r => Assert.Equal(2, r.VCId));
                    }
                }
            });
        }

        /// <summary>The customer aged detail filtered by balance owing over 100: Bolt's 50 invoice is left out, Acme's lines stay.</summary>
        [Fact]
        public void DetailFilteredByBalanceOwing()
        {
            VendCustCompany.With(books =>
            {
                PostCustomerAccount(books);
                books.CustTrans(12, 2, new DateTime(2026, 2, 1), "INV-3", 0, 30);
                books.CustLine(120, 12, new DateTime(2026, 2, 1), "INV-3", 0, 50);

                var options = new VCAgedReportOptions(VersionFactoryDomain.Instance.CreateVCAgedReportDiffCust());
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<VCAgedOverdueDetRptRecord>(options, () =>
                {
                    options.IsSummary = false;
                    options.ReportDate.AsAtDate = new DateTime(2026, 2, 28);
                    options.FilterModel.UserDefined = true;
                    var filter = options.FilterModel.Filters[0];
                    filter.Field = 2;
                    filter.Criteria = (int)Sage.Simply.DataTypes.FilterMatchingCriteria.GreaterThan;
                    filter.Text = "100";
                });

                Assert.NotEmpty(rows);
                Assert.All(rows, r => Assert.Equal(1, r.VCId));
            });
        }
    }
}
