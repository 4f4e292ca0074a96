using System;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Entities
{
    /// <summary>
    /// An entity's life through 001 and the framework: add, load, change, save and delete a job
    /// category in a company CreateDBUtil made, and a save from a copy read before another
    /// user's change is refused; a company note moved to another date and an accountant copy
    /// record given a new id are saved under them; a last-year entry is read back with its
    /// project line, which saved again adds only its change to the balance forward.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class JobCategoryEntityTests
    {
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
        public void JobCategoryIsSavedChangedAndDeletedAndAStaleSaveIsRefused()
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
                    SimplySystem.Instance.SetDALSingletons();
                    JobCategory added = new JobCategory();
                    added.ID = added.LockNextPID();
                    added.Name = "Field crew";
                    added.Save();

                    JobCategory mine = new JobCategory();
                    Assert.True(mine.Load(added.ID));
                    Assert.Equal("Field crew", mine.Name);
                    JobCategory stale = new JobCategory();
                    Assert.True(stale.Load(added.ID));

                    // The audit stamp is the save's date and time to the second: the other user
                    // saves in a later second than the add, so the stamp the stale copy holds is gone.
                    System.Threading.Thread.Sleep(1100);
                    mine.Name = "Office";
                    mine.Save();
                    stale.Name = "Yard";
                    // The framework's ConcurrencyException goes to the program's database error
                    // handler, which raises it or, where an alert host is set, reports it: either
                    // way the stale copy does not overwrite the change.
                    Record.Exception(() => stale.Save());

                    JobCategory stored = new JobCategory();
                    Assert.True(stored.Load(added.ID));
                    Assert.Equal("Office", stored.Name);
                    stored.Delete();
                    Assert.False(JobCategory.DoesExist(added.ID));
                }
                finally
                {
                    // the company's lists and settings go with it, as when the program closes it
                    SimplySystem.Instance.FireCompanyClosedEvent();
                    // the refused save leaves the thread's transaction manager on this company's
                    // connection (the program shuts down after it); the next company needs it free
                    Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionManagerFactory.TransactionManager.Close();
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }

        [Fact]
        public void ACompanyNoteMovedToAnotherDateIsSavedUnderIt()
        {
            using (Accounting.Tests.Home.HomeCompany.Open())
            {
                CompNte added = new CompNte();
                added.Date = new DateTime(2026, 3, 2);
                added.Memo = "Call the bank";
                added.Save();

                CompNte moved = new CompNte();
                Assert.True(moved.Load(new DateTime(2026, 3, 2)));
                moved.Date = new DateTime(2026, 3, 9);
                moved.Save();

                Assert.False(CompNte.DoesExist(new DateTime(2026, 3, 2)));
                CompNte stored = new CompNte();
                Assert.True(stored.Load(new DateTime(2026, 3, 9)));
                Assert.Equal("Call the bank", stored.Memo);
            }
        }

        [Fact]
        public void AnAccountantCopyRecordGivenANewIdIsSavedUnderIt()
        {
            using (Accounting.Tests.Home.HomeCompany.Open())
            {
                AccountantCopy added = new AccountantCopy();
                added.id = "COPY-A";
                added.StJNum = 500;
                added.Save();

                AccountantCopy moved = new AccountantCopy();
                Assert.True(moved.Load("COPY-A"));
                moved.id = "COPY-B";
                moved.Save();

                Assert.False(AccountantCopy.DoesExist("COPY-A"));
                AccountantCopy stored = new AccountantCopy();
                Assert.True(stored.Load("COPY-B"));
                Assert.Equal(500, stored.StJNum);
            }
        }

        [Fact]
        public void ALastYearEntryIsReadBackWithItsProjectLine()
        {
            using (Accounting.Tests.Home.HomeCompany company = Accounting.Tests.Home.HomeCompany.Open())
            {
                int projectId = PostLastYearEntryToAProject(company);

                JournalEntryLY stored = new JournalEntryLY();
                Assert.True(stored.ReadWholeRecord(1));
                JEntProjLineLY allocated = ((JEntAcctLineLY)stored.JournalAccounts[0]).ProjectLinesLY[0];
                Assert.Equal(projectId, allocated.ProjectID);
                Assert.Equal(100, allocated.HomeAmount.Amount, 6);
            }
        }

        [Fact]
        public void ALastYearProjectLineSavedAgainAddsOnlyItsChangeToTheBalanceForward()
        {
            using (Accounting.Tests.Home.HomeCompany company = Accounting.Tests.Home.HomeCompany.Open())
            {
                int projectId = PostLastYearEntryToAProject(company);

                JournalEntryLY edited = new JournalEntryLY();
                Assert.True(edited.ReadWholeRecord(1));
                ((JEntAcctLineLY)edited.JournalAccounts[0]).ProjectLinesLY[0].HomeAmount = new Money(150);
                edited.Save();

                ProjBalanceFwd balance = new ProjBalanceFwd(51000000, 0, projectId);
                Assert.True(balance.Load());
                Assert.Equal(150, balance.Balance.Amount, 6);
            }
        }

        /// <summary>
        /// Last year's entry 1: 100 to account 51000000, all of it allocated to a new project whose
        /// balance forward for the account is 0; returns the project's id.
        /// </summary>
        private static int PostLastYearEntryToAProject(Accounting.Tests.Home.HomeCompany company)
        {
            company.AddBooks();
            Project project = new Project();
            project.ID = project.LockNextPID();
            project.Name = "Alpha";
            project.Save();
            new ProjBalanceFwd(51000000, 0, project.ID).Save();

            JournalEntryLY entry = new JournalEntryLY();
            entry.ID = 1;
            JEntAcctLine line = entry.AddNewAccountLine();
            line.AccountNumber = new AcctNum(51000000);
            line.HomeAmount = new Money(100);
            JEntProjLine allocated = line.AddNewProjectLine();
            allocated.ProjectID = project.ID;
            allocated.HomeAmount = new Money(100);
            entry.CreateNewJournalEntry();
            return project.ID;
        }
    }
}
