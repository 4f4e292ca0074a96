/*
 * Checks that an entity enumerator over an account number range filter, sorted by name, keeps a
 * cursor that first, next, previous and last move, and that enumerating it as a sequence starts
 * from the beginning again. The test builds a company with CreateDBUtil and opens it through
 * ConnectionManager. It registers the data layer singletons, saves four accounts, and closes
 * everything in the same order the program uses.
 */
using System;
using System.IO;
using System.Linq;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Entities
{
    /// <summary>
    /// Navigation through a filtered, sorted set of records: the accounts in a number range, by
    /// name, walked first, next, previous and last.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class AccountNavigationTests
    {
        /// <summary>
        /// Walks up from the test binaries' folder to the first ancestor that holds the 003 folder,
        /// then goes down to its schema folder.
        /// </summary>
        private static string SchemaDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        [Fact]
        public void AccountsInARangeAreWalkedInNameOrder()
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                try
                {
                    // The data layer singletons are set up after the connection opens and before
                    // any entity is saved or read.
                    SimplySystem.Instance.SetDALSingletons();
                    // Saved out of both number and name order, so the results below can only come
                    // from the filter and the sort.
                    foreach (var pair in new[] { Tuple.Create(1200, "Receivables"), Tuple.Create(1060, "Cash"), Tuple.Create(5300, "Wages"), Tuple.Create(1300, "Inventory") })
                    {
                        Account account = new Account();
                        account.ID = account.LockNextPID();
                        account.AcctNum = new AcctNum(pair.Item1);
                        account.Name = pair.Item2;
                        account.Save();
                    }

                    // The range 1000 to 2999 keeps 1060, 1200 and 1300 and drops 5300, so Wages
                    // never appears.
                    AccountsInRangeFilter filter = new AccountsInRangeFilter(new AcctNum(1000), new AcctNum(2999));
                    filter.SortOrders.Add(new PropertySortOrder(AccountProperty.Name, PropertySortDirection.Ascending));
                    EntityEnumerator<Account> accounts = new EntityEnumerator<Account>(filter);
                    // Sorted by name, the three accounts in range come out as Cash, Inventory,
                    // Receivables, which is not their number order.
                    Assert.Equal("Cash", accounts.First.Name);
                    Assert.True(accounts.IsFirst);
                    Assert.Equal("Inventory", accounts.Next.Name);
                    Assert.Equal("Receivables", accounts.Next.Name);
                    // After two Next calls the cursor is on the third of three records, so it is
                    // at the last one.
                    Assert.True(accounts.IsLast);
                    // Previous moves back from Receivables to Inventory, and Last then jumps
                    // straight to Receivables.
                    Assert.Equal("Inventory", accounts.Previous.Name);
                    Assert.Equal("Receivables", accounts.Last.Name);
                    // each enumeration starts again from the first record
                    Assert.Equal(new[] { "Cash", "Inventory", "Receivables" }, accounts.Select(a => a.Name));
                    // The count is three in range, not the four saved.
                    Assert.Equal(3, accounts.Count());
                }
                finally
                {
                    // The company-closed event goes out before the disconnect, while the
                    // connection is still open.
                    SimplySystem.Instance.FireCompanyClosedEvent();
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }
    }
}
