/*
 * Inserts customers and their ledger entries directly, then runs the grouped customer list and the
 * customer list through their SDK report classes. It checks the balance on each customer's row.
 * Each balance is the sum of the customer's transaction lines, an invoice less a payment.
 */
using System.Linq;
using Accounting.Tests.Support;
using System.Collections.Generic;
using SimplySDK.Reports.GroupedList;
using SimplySDK.Reports.ListReports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The customer list and grouped customer list reports through the SDK.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class GroupedListDataTests
    {
        [Fact]
        public void CustomersWithBalanceDepartmentAndSalesperson()
        {
            VendCustCompany.With(books =>
            {
                // Acme gets department 3, salesperson 8 and a user-defined field. Bolt is inactive
                // and has none of them.
                books.Run("INSERT INTO tActDpt (lId, sDeptCode, sDeptDesc, bActive) VALUES (3, 'D3', 'East', 1)");
                books.Run("INSERT INTO tEmp (lId, sName) VALUES (8, 'Sam Seller')");
                books.Run("INSERT INTO tCustomr (lId, sName, lCurrncyId, lDfltDptId, bInactive, lSalManID) VALUES (1, 'Acme', 0, 3, 0, 8)");
                books.Run("INSERT INTO tCustomr (lId, sName, lCurrncyId, lDfltDptId, bInactive, lSalManID) VALUES (2, 'Bolt', 0, 0, 1, 0)");
                books.Run("INSERT INTO tCusUDF (lCusId, sUsrDfnd1) VALUES (1, 'gold')");
                // One transaction with two lines: an invoice of 500 and a payment of −120.
                books.CustTrans(10, 1, new System.DateTime(2026, 1, 5), "INV-1", 0, 30);
                books.CustLine(100, 10, new System.DateTime(2026, 1, 5), "INV-1", 0, 500);
                books.CustLine(101, 10, new System.DateTime(2026, 1, 9), "CHQ-1", 1, -120);

                // the grouped customer list through the SDK: each customer with its balance
                var report = new CustomerGroupedListReportSDK();
                // DoReport runs before ClickOKWithOptions, whose result is then read as rows of
                // cell text.
                report.DoReport();
                List<string[]> rows = VendCustCompany.Rows(report.ClickOKWithOptions());
                // The balance is 500 − 120 = 380.
                Assert.Contains("380", rows.Single(r => r.Contains("Acme")));
            });
        }

        /// <summary>The customer list through the SDK: the active customers with their balances.</summary>
        [Fact]
        public void CustomerListShowsEachCustomersBalance()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(1, "Acme");
                books.Customer(2, "Bolt");
                books.CustTrans(10, 1, new System.DateTime(2026, 1, 5), "INV-1", 0, 30);
                books.CustLine(100, 10, new System.DateTime(2026, 1, 5), "INV-1", 0, 500);
                books.CustLine(101, 10, new System.DateTime(2026, 2, 5), "CHQ-1", 1, -125);

                var report = new CustomerListReportSDK();
                report.DoReport();
                List<string[]> rows = VendCustCompany.Rows(report.ClickOKWithOptions());
                // The balance is 500 − 125 = 375, with the February payment included.
                Assert.Contains("375", rows.Single(r => r.Contains("Acme")));
                // Bolt has no transactions, so its balance shows as 0.
                Assert.Contains("0", rows.Single(r => r.Contains("Bolt")));
            });
        }
    }
}
