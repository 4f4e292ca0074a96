/*
 * Checks the six report lists the home window offers under each edition and set of user rights.
 * The edition is written straight into the company's version table, and rights are written to the
 * user record. Both are then reloaded into the singletons the lists read. Each list is built only
 * after those changes, so the counts and names it reports reflect them. SetRights is internal so
 * that other tests can reuse it.
 */
using System.Collections.Generic;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.HomeWindows.Reports;
using Simply.Domain.Reports;
using Xunit;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// The home window's report lists (customer, company, banking, payroll, inventory, project)
    /// offer the reports the edition and the user's rights allow, each by its name.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ReportListTests
    {
        [Fact]
        public void EachListNamesItsReportsAndFollowsTheEditionAndTheUsersRights()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                int clerk = company.AddUser("clerk", "Secret-1");
                new UserPreference(clerk).Save();
                CompOther.Instance.UseDepartments = true;
                CompOther.Instance.Save();
                // Full rights on every module, payroll included, are stored and loaded before any
                // list is built.
                SetRights(clerk, AccessRights.AACCESS, AccessRights.AACCESS);

                // Premier, every right: each list is full and every report has its name.
                SetEdition(company, clerk, 4);
                // The lists are created after SetEdition, so they see the edition and rights just
                // reloaded.
                ReportDataModel[] lists = { new CustomerReportDataModel(), new CompanyReportDataModel(), new BankingReportDataModel(),
                    new EmployeeReportDataModel(), new InventoryReportDataModel(), new ProjectReportDataModel() };
                // Expected report counts, index for index with lists above.
                int[] counts = { 18, 21, 15, 12, 12, 11 };
                for (int i = 0; i < lists.Length; i++)
                {
                    Assert.Equal(counts[i], lists[i].AvailableReports.ListCollection.Count);
                    foreach (ReportItem item in lists[i].AvailableReports.ListCollection)
                    {
                        // The assertion message names the list type and report id, so a failure
                        // points straight at the report that has no name.
                        Assert.False(string.IsNullOrEmpty(item.DisplayString), lists[i].GetType().Name + " " + item.ID);
                    }
                }
                // The customer list's default selection is a report id, not a position in the
                // list.
                Assert.Equal(223, lists[0].SelectedAvailableReport);
                Assert.Equal("Customer Grouped List", ((ReportItem)lists[0].AvailableReports.ListCollection[1]).DisplayString);
                Assert.Equal("Historical Trial Balance", ((ReportItem)lists[1].AvailableReports.ListCollection[14]).DisplayString);
                Assert.Equal("Payroll Transactions", ((ReportItem)lists[3].AvailableReports.ListCollection[11]).DisplayString);

                // Pro: grouped lists and pending sales orders by item are the premier's.
                SetEdition(company, clerk, 1);
                // The customer list drops from 18 reports under Premier to 15 under Pro.
                List<int> customer = HomeWindowMenuTests.ReportIds(new CustomerReportDataModel());
                Assert.Equal(15, customer.Count);
                Assert.DoesNotContain(356, customer);
                Assert.DoesNotContain(368, customer);

                // No payroll rights: no payroll reports; the other modules' stay.
                SetRights(clerk, AccessRights.AACCESS, AccessRights.NACCESS);
                Assert.Empty(HomeWindowMenuTests.ReportIds(new EmployeeReportDataModel()));
                // Inventory keeps 11 reports under Pro, against 12 under Premier above.
                Assert.Equal(11, HomeWindowMenuTests.ReportIds(new InventoryReportDataModel()).Count);
            }
        }

        /// <summary>
        /// Writes one rights level to every non-payroll module's access field and a second level to
        /// the two payroll fields. It then saves the user and reloads User.Instance, which the
        /// report lists read.
        /// </summary>
        internal static void SetRights(int userId, AccessRights rights, AccessRights payroll)
        {
            User user = new User();
            Assert.True(user.Load(userId));
            // AccessRights values are stored in the user's short fields, so each is cast once
            // here.
            short all = (short)rights;
            user.GLAccess = all; user.GJAccess = all; user.BRAccess = all; user.DSAccess = all;
            user.PAAccess = all; user.PUJAccess = all; user.PYJAccess = all;
            user.REAccess = all; user.SJAccess = all; user.RJAccess = all;
            user.INAccess = all; user.IJAccess = all; user.PJAccess = all; user.TBAccess = all;
            user.PRAccess = (short)payroll;
            user.PRJAccess = (short)payroll;
            user.Save();
            Assert.True(User.Instance.Load(userId));
        }

        /// <summary>
        /// Writes the edition number to nDBType in tFileVer, then reloads the company settings and
        /// the user so that lists built later see the new edition; the callers pass 4 for Premier
        /// and 1 for Pro.
        /// </summary>
        private static void SetEdition(HomeCompany company, int userId, int dbType)
        {
            GenericDLO.Instance.RunNonQuery("UPDATE tFileVer SET nDBType = " + dbType, ConnectionManager.Instance.GlobalOperation);
            company.ReloadSettings();
            Assert.True(User.Instance.Load(userId));
        }
    }
}
