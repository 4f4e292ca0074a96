/*
 * Checks how the home window's menu models, report lists and shortcut list respond to a user's
 * access rights and to the edition stored in the company file. Each test opens a HomeCompany, adds
 * a user "clerk" with preferences, and then changes database state. SetVendorRights writes the
 * user's rights on two modules and the admin flag. SetEdition rewrites nDBType in tFileVer with
 * raw SQL and drops loaded settings. Both helpers finish by reloading User.Instance. The tests
 * build a new model after each change rather than reusing an earlier one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.HomeWindows.Reports;
using Simply.Domain.HomeWindows.Shortcuts;
using Simply.Domain.HomeWindows.Windows;
using Simply.Domain.Reports;
using Xunit;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// The home window's menus and report task lists follow the edition the company file was made
    /// for (tFileVer nDBType) and the user's rights (tUser), on a company CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class HomeWindowMenuTests
    {
        [Fact]
        public void AModuleWithoutRightsIsHiddenAndItsReportsDisabledWithoutReportRights()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                // Vendor ledger and purchase journal: view and edit, no report right.
                int clerk = company.AddUser("clerk", "Secret-1");
                new UserPreference(clerk).Save();
                // BACCESS here versus AACCESS later is the only change between the two halves of
                // this test, so the later differences come from the report right alone.
                SetVendorRights(clerk, AccessRights.BACCESS, false);
                StandardHomeWindowMenuModel menu = new StandardHomeWindowMenuModel();
                Assert.True(menu.PayablesVisible);
                Assert.True(menu.VendorListVisible);
                // The vendor list item is shown but disabled under this right.
                Assert.False(menu.VendorListEnabled);
                Assert.False(menu.VendorAgedEnabled);
                Assert.True(menu.SecSetupItemVisible);
                // The user is not an admin (false passed above), so the add-user wizard stays
                // disabled.
                Assert.False(menu.AddUserWizardEnabled);
                // No right at all on customers, payroll or accounts: their items are hidden.
                Assert.False(menu.CustomerListVisible);
                Assert.False(menu.PayrollVisible);
                Assert.False(menu.ExpGIFIVisible);
                // Without the report right, the vendor report model offers no reports at all.
                Assert.Empty(ReportIds(new VendorReportDataModel()));

                // With report rights the vendor reports open; the payment journal's stay out.
                SetVendorRights(clerk, AccessRights.AACCESS, false);
                menu = new StandardHomeWindowMenuModel();
                Assert.True(menu.VendorListEnabled);
                Assert.True(menu.VendorAgedEnabled);
                // Assert.Equal compares the ids in order, so a change in the order ReportIds
                // returns them fails this check, as does a missing or extra id.
                Assert.Equal(new[] { 222, 355, 248, 322, 249, 324, 327, 250, 230, 251, 342, 366, 367 }, ReportIds(new VendorReportDataModel()));
            }
        }

        [Fact]
        public void EachEditionShowsItsOwnItems()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                int clerk = company.AddUser("clerk", "Secret-1");
                new UserPreference(clerk).Save();
                SetVendorRights(clerk, AccessRights.AACCESS, false);

                // Basic: no price list update, no switch user.
                SetEdition(company, clerk, 0);
                Assert.False(new StandardHomeWindowMenuModel().UpdatePriceListVisible);
                Assert.False(new StandardHomeWindowMenuModel().SwitchUserVisible);

                // Pro: both, but pending orders by item are the premier's.
                SetEdition(company, clerk, 1);
                Assert.True(new StandardHomeWindowMenuModel().UpdatePriceListVisible);
                Assert.True(new StandardHomeWindowMenuModel().SwitchUserVisible);
                Assert.False(new StandardHomeWindowMenuModel().PendingPOByInventVisible);
                // Report 366 is in the full vendor list checked in the first test, but it is
                // absent for this edition.
                Assert.DoesNotContain(366, ReportIds(new VendorReportDataModel()));

                // Premier: company consolidation.
                SetEdition(company, clerk, 4);
                Assert.True(new StandardHomeWindowMenuModel().ConsdCompVisible);

                // Entrepreneur: GIFI export and the inventory list whatever the user's modules.
                SetEdition(company, clerk, 6);
                // The same edition answers differently by model: the Entre model shows GIFI export
                // and enables the inventory list, while the standard model hides the inventory
                // list.
                Assert.True(new EntreHomeWindowMenuModel().ExpGIFIVisible);
                Assert.True(new EntreHomeWindowMenuModel().InventListEnabled);
                Assert.False(new StandardHomeWindowMenuModel().InventListVisible);

                // Enterprise: users are set up by roles; a consolidated enterprise file by users.
                SetVendorRights(clerk, AccessRights.AACCESS, true);
                SetEdition(company, clerk, 7);
                Assert.Equal("SETUP_ADDUSERROLES", new StandardHomeWindowMenuModel().SetupWizAddUserString);
                Assert.Equal("SETUP_USERROLE", new StandardHomeWindowMenuModel().SetupUserString);
                Assert.True(new StandardHomeWindowMenuModel().AddUserWizardEnabled);
                SetEdition(company, clerk, 8);
                // For edition 8 the consolidated model uses the plain user setup string, unlike
                // the role strings seen for edition 7.
                Assert.Equal("SETUP_USERS", new ConsdHomeWindowMenuModel().SetupUserString);
                Assert.False(new ConsdHomeWindowMenuModel().MgmtReportVisible);
            }
        }

        [Fact]
        public void TheShortcutListNamesEachTaskAndReportAndKeepsTheChosenShortcut()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                int clerk = company.AddUser("clerk", "Secret-1");
                new UserPreference(clerk).Save();
                // Full rights on both arguments and edition 4 are set before the shortcut model is
                // built.
                ReportListTests.SetRights(clerk, AccessRights.AACCESS, AccessRights.AACCESS);
                SetEdition(company, clerk, 4);

                ShortcutsModel shortcuts = new ShortcutsModel();
                // Flattened with Nodes, so groups and their items can be searched in one list.
                List<ListItemNodes> links = Nodes(shortcuts.AvailLinks).ToList();
                // The assertion message names the failing node by group and id.
                Assert.All(links, link => Assert.False(string.IsNullOrEmpty(link.DisplayString), link.GroupID + "/" + link.ID));
                // Single fails if no node or more than one matches; ID 0 under the receivables
                // group is that group's own node.
                ListItemNodes receivables = links.Single(link => link.ID == 0 && link.GroupID == (int)ShortcutGroup.Receivables);
                Assert.Equal("Customers & Sales", receivables.DisplayString);
                // each reloaded shortcut keeps its own text, the order shortcuts' find and adjust too
                List<ListItemNodes> chosen = links.Where(link => (link.GroupID == (int)ShortcutGroup.Receivables && (link.ID == (int)SCItems.CreateSI
                    || link.ID == (int)SCItems.FindSO || link.ID == (int)SCItems.AdjustSO)) || (link.GroupID == (int)ShortcutGroup.Payables
                    && (link.ID == (int)SCItems.FindPO || link.ID == (int)SCItems.AdjustPO))).ToList();
                // Worked count: three receivables items (CreateSI, FindSO, AdjustSO) and two
                // payables items (FindPO, AdjustPO) give 5.
                Assert.Equal(5, chosen.Count);
                // Each link is selected and then added, one at a time, in the order of the
                // flattened list.
                foreach (ListItemNodes link in chosen)
                {
                    shortcuts.SelectToAdd = link;
                    shortcuts.OnAddClicked();
                }
                // The OK handler stores the chosen shortcuts; without it the reload below would
                // have nothing to read back.
                shortcuts.OnOKClicked(null, new CancelEventArgs());

                // Dropping loaded settings and reloading the user means the new ShortcutsModel is
                // built after the saved shortcuts, not from this model's state.
                company.ReloadSettings();
                Assert.True(User.Instance.Load(clerk));
                List<string> reloaded = Nodes(new ShortcutsModel().ShortCuts).Select(link => link.DisplayString).ToList();
                Assert.Contains("Create Sales Invoice", reloaded);
                // Equal compares in order, so the reloaded shortcuts must come back with the same
                // texts in the same order they were added.
                Assert.Equal(chosen.Select(link => link.DisplayString), reloaded);
            }
        }

        /// <summary>
        /// Walks the tree depth first, yielding each node before its children, so a group comes
        /// before its items and then the next group follows.
        /// </summary>
        private static IEnumerable<ListItemNodes> Nodes(ListItemCollection items)
        {
            foreach (ListItemNodes node in items.ListCollection)
            {
                yield return node;
                foreach (ListItemNodes child in Nodes(node.ChildItems))
                {
                    yield return child;
                }
            }
        }

        private static void SetVendorRights(int userId, AccessRights rights, bool admin)
        {
            // A separate User is loaded, changed and saved; only the two rights fields and the
            // admin flag are written.
            User user = new User();
            Assert.True(user.Load(userId));
            user.PAAccess = (short)rights;
            user.PUJAccess = (short)rights;
            user.Admin = admin;
            user.Save();
            // User.Instance is reloaded after the save, so it holds the new rights rather than the
            // ones loaded earlier.
            Assert.True(User.Instance.Load(userId));
        }

        private static void SetEdition(HomeCompany company, int userId, int dbType)
        {
            // The UPDATE has no WHERE clause, so it sets nDBType on every row of tFileVer; dbType
            // is an int, so the joined text is a plain number.
            GenericDLO.Instance.RunNonQuery("UPDATE tFileVer SET nDBType = " + dbType, ConnectionManager.Instance.GlobalOperation);
            // Loaded settings are dropped before the user is reloaded, so the new edition is what
            // the next models see.
            company.ReloadSettings();
            Assert.True(User.Instance.Load(userId));
        }

        internal static List<int> ReportIds(ReportDataModel model)
        {
            // Ids are kept in the order AvailableReports lists them; an empty list means the model
            // offers no report.
            List<int> ids = new List<int>();
            foreach (ReportItem item in model.AvailableReports.ListCollection)
            {
                ids.Add(item.ID);
            }
            return ids;
        }
    }
}
