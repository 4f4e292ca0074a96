using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities.Reports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The grouped customer list's data: each customer with its balance, department, additional field and salesperson.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class GroupedListDataTests
    {
        [Fact]
        public void CustomersWithBalanceDepartmentAndSalesperson()
        {
            VendCustCompany.With(books =>
            {
                books.Run("INSERT INTO tActDpt (lId, sDeptCode, sDeptDesc, bActive) VALUES (3, 'D3', 'East', 1)");
                books.Run("INSERT INTO tEmp (lId, sName) VALUES (8, 'Sam Seller')");
                books.Run("INSERT INTO tCustomr (lId, sName, lCurrncyId, lDfltDptId, bInactive, lSalManID) VALUES (1, 'Acme', 0, 3, 0, 8)");
                books.Run("INSERT INTO tCustomr (lId, sName, lCurrncyId, lDfltDptId, bInactive, lSalManID) VALUES (2, 'Bolt', 0, 0, 1, 0)");
                books.Run("INSERT INTO tCusUDF (lCusId, sUsrDfnd1) VALUES (1, 'gold')");
                books.CustTrans(10, 1, new System.DateTime(2026, 1, 5), "INV-1", 0, 30);
                books.CustLine(100, 10, new System.DateTime(2026, 1, 5), "INV-1", 0, 500);
                books.CustLine(101, 10, new System.DateTime(2026, 1, 9), "CHQ-1", 1, -120);

                var list = new CustGrpListRptDataList();
                list.Load(null, null);
                Assert.Equal(2, list.Count);
                CustGrpListRptData acme = list.Single(c => c.Name == "Acme");
                Assert.Equal(380, acme.Total, 6);
                Assert.Equal("D3", acme.DeptCode);
                Assert.Equal("gold", acme.UsrDfnd1);
                Assert.Equal("Sam Seller", acme.Salesperson);
                Assert.Equal(0, list.Single(c => c.Name == "Bolt").Total, 6);
            });
        }
    }
}
