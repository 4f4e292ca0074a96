using System;
using System.Collections;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The customer analysis report's data: the invoice lines of the chosen items and customers in a period.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CustomerAnalysisDataTests
    {
        [Fact]
        public void InvoiceLinesOfTheChosenCustomersInThePeriod()
        {
            VendCustCompany.With(books =>
            {
                short invoice = (short)IT_JOURTYPES.CUSTOMERINVOICE;
                Action<int, short, int, DateTime> rec = (id, journal, cust, date) =>
                    books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, lInvLocId) VALUES (?, ?, ?, ?, ?, 0, 0, 1, 0)",
                        id, journal, cust, date, "S" + id);
                Action<int, short, int, double> line = (id, n, item, rev) =>
                    books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dRev, dCost, dAmt, lInvLocId) VALUES (?, ?, ?, 1, ?, 0, ?, 0)",
                        id, n, item, rev, rev);
                rec(1, invoice, 5, new DateTime(2026, 1, 10));
                line(1, 1, 100, 40);
                line(1, 2, 200, 15);
                rec(2, invoice, 6, new DateTime(2026, 1, 12));
                line(2, 1, 100, 70);
                rec(3, invoice, 5, new DateTime(2026, 3, 1));
                line(3, 1, 100, 99);
                rec(4, (short)(invoice + 1), 5, new DateTime(2026, 1, 14));
                line(4, 1, 100, 11);

                var lines = new CustProdAnalysisTransRptDataList();
                lines.LoadCustTrans(new ArrayList { 100 }, null, new ArrayList { 5 }, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));
                var only = Assert.Single(lines);
                Assert.Equal(40, only.Rev, 6);

                lines = new CustProdAnalysisTransRptDataList();
                lines.LoadCustTrans(new ArrayList { 100, 200 }, null, null, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));
                Assert.Equal(125, lines.Sum(l => l.Rev), 6);
            });
        }
    }
}
