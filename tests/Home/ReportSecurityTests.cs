/*
 * Sets a user's report rights through the report security window model and two of its panels,
 * saves them through the interop model and reads them back. The legacy database is opened with the
 * company's host and port and is closed in a finally block. ReportSecurityInteropModel.Instance
 * carries the loaded list between the window and the save. It is purged before the read-back, and
 * the list is then loaded again explicitly.
 */
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Reports;
using Simply.Domain.Security;
using Xunit;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// A user's report rights through the report security window and its panels, written to the
    /// company database (tUsrRpt) and read back, on a company CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ReportSecurityTests
    {
        [Fact]
        public void AUsersReportRightsAreChangedSavedAndReadBack()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                int clerk = company.AddUser("clerk", "Secret-1");
                Assert.True(User.Instance.Load(clerk));
                new UserPreference(clerk).Save();
                Assert.True(SADatabaseAccess.OpenDatabase(company.SajPath, 0, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, company.Host, "", company.Port));
                try
                {
                    // A user without report rights on any module: every report starts refused.
                    ReportSecurityInteropModel.Instance.LoadUserRptAccessList(clerk);
                    ReportSecurityWindowModel window = new ReportSecurityWindowModel();
                    CompanyReportSecurityPanelModel financials = new CompanyReportSecurityPanelModel();
                    BankingReportSecurityPanelModel banking = new BankingReportSecurityPanelModel();
                    window.PanelModels.Add(financials);
                    window.PanelModels.Add(banking);
                    financials.UpdatePanelText();
                    banking.UpdatePanelText();
                    Assert.Equal(new[] { "Access to Company reports", "Access to Banking reports" }, new[] { financials.AccessTxt, banking.AccessTxt });
                    // Worked count: 19 company reports plus 13 banking reports make the 32 entries
                    // read back later.
                    Assert.Equal(19, financials.ReportAccessGridLines.Count);
                    Assert.Equal(13, banking.ReportAccessGridLines.Count);
                    Assert.All(financials.ReportAccessGridLines, line => Assert.Equal(ReportAccessGridLine.NOACCESS, line.AccessRight));
                    // Find returns null when no line has id 240, and the next line would then
                    // throw.
                    ReportAccessGridLine balanceSheet = financials.ReportAccessGridLines.Find(line => line.ReportId == 240);
                    Assert.Equal("Balance Sheet", balanceSheet.ReportName);

                    // Full access to the balance sheet only, and to every banking report.
                    balanceSheet.AccessRight = ReportAccessGridLine.FULLACCESS;
                    banking.PanelAccessRights = ReportAccessGridLine.FULLACCESS;
                    // Setting the panel's right alone does not change the lines;
                    // UpdateReportAccessGridLines carries it to each banking line before the
                    // window's OK handler runs.
                    banking.UpdateReportAccessGridLines();
                    window.OnOkButtonClicked();
                    // The OK handler leaves the interop list marked dirty, and the save returns
                    // true once it is written for the user.
                    Assert.True(ReportSecurityInteropModel.Instance.IsRptAccessListDirty);
                    Assert.True(ReportSecurityInteropModel.Instance.SaveUserRptAccessList(clerk));

                    ReportSecurityInteropModel.PurgeInstance();
                    UserRptAccessRights.Instance.LoadCurrentUserRptAccessRights(clerk);
                    Assert.True(UserRptAccessRights.Instance.CanAccessReport(240));
                    // Report 241 was left at no access, while 240 was set to full, so the two
                    // answers differ.
                    Assert.False(UserRptAccessRights.Instance.CanAccessReport(241));
                    Assert.True(UserRptAccessRights.Instance.CanAccessReport(312));
                    ReportSecurityInteropModel.Instance.LoadUserRptAccessList(clerk);
                    Assert.Equal(32, ReportSecurityInteropModel.Instance.RptAccessList.Count);
                    Assert.Equal(2, ReportSecurityInteropModel.Instance.CheckRptAcessModuleStatus()[UnmanagedRptAccessModule.GJ]);
                }
                finally
                {
                    // Runs even when an assertion fails, so the database opened above is always
                    // closed.
                    SADatabaseAccess.CloseDatabase();
                }
            }
        }

        [Fact]
        public void TheGroupedProjectListIsCheckedUnderItsOwnReportType()
        {
            // Opens no company; it checks only how report id 359 maps to a report type.
            Assert.Equal(ReportTypeIDs.GroupedListProj, ReportTypeIDs.GetReportTypeIdFromReportId(359));
        }
    }
}
