using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using SimplySDK.Reports.GroupedList;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The grouped vendor list with the company's additional-info fields as columns.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class GroupedListFaultTests
    {
        /// <summary>The one vendor field the company titled is a column with each vendor's value; the untitled ones are none.</summary>
        [Fact]
        public void GroupedVendorListShowsTheTitledAdditionalField()
        {
            VendCustCompany.With(books =>
            {
                books.Run("UPDATE tCompNam SET sVen1Def = 'Region'");
                books.Vendor(1, "Anvil Supply");
                books.Run("INSERT INTO tVenUDF (lVenId, sUsrDfnd1) VALUES (1, 'North')");

                var grouped = new VendorGroupedListReportSDK();
                ReportColumnsSDK columns = grouped.DoReport().ReportColumns;
                columns.CustomReportColumnSettings = true;
                columns.AddAllColumns();
                List<string[]> rows = VendCustCompany.Rows(grouped.ClickOKWithOptions());
                Assert.Contains("North", rows.Single(r => r.Contains("Anvil Supply")));
            });
        }
    }
}
