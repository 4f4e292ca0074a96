/*
 * Drives the general journal through the SDK and checks the rows each action leaves by querying
 * the company database directly. Each test works in its own books inside a using block. It opens a
 * journal or ledger, fills the journal through Fill, and then posts, adjusts, allocates, stores or
 * recalls. It asserts on tables such as tJourEnt, tJEntAct, tJEntPrj and tRCGen and closes the
 * journal by reference. Where a project is involved, the project ledger is saved and closed before
 * the journal that allocates to it is opened.
 */
using System.Linq;
using Accounting.Tests.Support;
using Simply.Domain.Reports.ProjectReports;
using Simply.Domain.Reports.ProjectReports.ProjectAllocationReport;
using SimplySDK;
using SimplySDK.GeneralModule;
using SimplySDK.Support;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>The general journal through the SDK: post, look up, adjust; recurring entries.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class GeneralJournalTests
    {
        private static void Fill(GeneralJournal gj, string source, double debit, double credit)
        {
            gj.SetJournalDate("03/15/2026");
            gj.Source = source;
            gj.Comment = "Paper";
            gj.SetAccount("5300", 1);
            gj.SetDebit(debit, 1);
            gj.SetAccount("1060", 2);
            gj.SetCredit(credit, 2);
        }

        [Fact]
        public void BalancedEntryIsPostedLookedUpAndAdjusted()
        {
            using (var books = new SdkBooks())
            {
                GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                Fill(gj, "T-1", 100, 100);
                Assert.True(gj.Post());
                // In fresh books the first entry posted is number 1, and that number is used as
                // lJEntId in the lookups below.
                int number = gj.GetLastJournalNumber();
                Assert.Equal(1, number);
                Assert.Equal("T-1", books.Scalar("SELECT sSource FROM tJourEnt WHERE lId = ?", number));
                // In these tests the account id is the account number followed by four zeros (5300
                // is 53000000). The debit is stored positive and the credit on 1060 is stored
                // negative.
                Assert.Equal(100.0, System.Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", number, 53000000)));
                Assert.Equal(-100.0, System.Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", number, 10600000)));

                // Loading entry 1 back fills the journal again. The account text begins with the
                // number, so only its first four characters are compared.
                Assert.True(gj.LookupJournalEntry(number, false));
                Assert.Equal("5300", gj.GetAccount(1).Substring(0, 4));
                Assert.Equal(100.0, gj.GetDebit(1));

                // Only the two amounts change, both to 120, so the adjusted entry still balances.
                Assert.True(gj.AdjustJournalEntry(number));
                gj.SetDebit(120, 1);
                gj.SetCredit(120, 2);
                Assert.True(gj.Post());
                // The adjustment reverses the first entry and posts the new one.
                Assert.Equal(3, gj.GetLastJournalNumber());
                // The sum runs over every entry on 5300: 100 from entry 1, its reversal taking
                // that 100 off, and 120 from entry 3, leaving 120.
                Assert.Equal(120.0, System.Convert.ToDouble(books.Scalar("SELECT SUM(a.dAmount) FROM tJEntAct a WHERE a.lAcctId = ?", 53000000)));
                // The ledger balances follow: the expense up by 120, the bank down by 120.
                Assert.Equal(120.0, System.Convert.ToDouble(books.Scalar("SELECT dYtc FROM tAccount WHERE lId = ?", 53000000)));
                Assert.Equal(-120.0, System.Convert.ToDouble(books.Scalar("SELECT dYtc FROM tAccount WHERE lId = ?", 10600000)));
                books.Sdk.CloseGeneralJournal(ref gj);
            }
        }

        /// <summary>
        /// A general journal line allocated to a project through the SDK is posted, and the
        /// project income detail and project allocation detail reports list its allocated amount.
        /// </summary>
        [Fact]
        public void ProjectAllocationIsPostedAndShownInTheProjectDetailReports()
        {
            using (var books = new SdkBooks())
            {
                // The project has to exist under the name Alpha before a journal line can be
                // allocated to it by that name.
                var projects = books.Sdk.OpenProjectLedger();
                Assert.True(projects.InitializeNew());
                projects.Name = "Alpha";
                projects.StartDate = new System.DateTime(2026, 1, 1);
                Assert.True(projects.Save());
                books.Sdk.CloseProjectLedger(ref projects);

                GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                Fill(gj, "T-3", 100, 100);
                ProjectAllocation allocation = gj.AllocateLines(1);
                allocation.SetProject("Alpha", 1);
                allocation.SetAmount(100, 1);
                Assert.True(allocation.Save());
                Assert.True(gj.Post());
                int number = gj.GetLastJournalNumber();
                Assert.Equal(100.0, System.Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntPrj WHERE lJEntId = ?", number)));
                books.Sdk.CloseGeneralJournal(ref gj);

                // Both report option types run with the same settings, and each must list exactly
                // one detail line for this entry.
                foreach (ProjectIncomeReportOptionsBase options in new ProjectIncomeReportOptionsBase[] { new ProjectIncomeReportOptions(), new ProjectAllocationReportOptions() })
                {
                    options.InitAsDefaultTemplate();
                    // Detail mode is what returns ProjectAllocationDetRptLine rows, and the March
                    // range covers the entry dated 03/15.
                    options.IsSummary = false;
                    options.DateRange.StartDate = new System.DateTime(2026, 3, 1);
                    options.DateRange.EndDate = new System.DateTime(2026, 3, 31);
                    // Assert.Single fails on zero or several lines carrying this journal number.
                    ProjectAllocationDetRptLine line = Assert.Single(PayProj.PayrollReportTests.Build(options).OfType<ProjectAllocationDetRptLine>(), l => l.JournalID == number);
                    Assert.Equal("Alpha", line.ProjectName);
                    Assert.Equal(53000000, line.AccountNum);
                    Assert.Equal(100.0, line.Amount, 6);
                }
            }
        }

        /// <summary>A journal closed with a line allocated to a project, unposted, no longer holds the project.</summary>
        [Fact]
        public void ClosedJournalNoLongerHoldsTheProjectItAllocated()
        {
            using (var books = new SdkBooks())
            {
                var projects = books.Sdk.OpenProjectLedger();
                Assert.True(projects.InitializeNew());
                projects.Name = "Alpha";
                projects.StartDate = new System.DateTime(2026, 1, 1);
                Assert.True(projects.Save());
                books.Sdk.CloseProjectLedger(ref projects);
                // The project's row id is what the observer below is asked about.
                int project = System.Convert.ToInt32(books.Scalar("SELECT lId FROM tProject WHERE sName = ?", "Alpha"));

                GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                Fill(gj, "T-4", 100, 100);
                ProjectAllocation allocation = gj.AllocateLines(1);
                allocation.SetProject("Alpha", 1);
                allocation.SetAmount(100, 1);
                Assert.True(allocation.Save());
                // While the unposted journal holds the saved allocation, IsLedgerMutexed is true
                // for the project.
                Assert.True(Sage.Simply.Domain.Entities.ProjectLedgerObserver.Instance.IsLedgerMutexed(project));
                books.Sdk.CloseGeneralJournal(ref gj);
                // Closing the journal without posting turns it back to false.
                Assert.False(Sage.Simply.Domain.Entities.ProjectLedgerObserver.Instance.IsLedgerMutexed(project));
            }
        }

        [Fact]
        public void UnbalancedEntryIsRefused()
        {
            using (var books = new SdkBooks())
            {
                GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                // The debit of 100 against the credit of 90 leaves the entry unbalanced.
                Fill(gj, "T-2", 100, 90);
                // The SDK's alert turns the journal's refusal into an exception: its own alert.
                SimplyErrorMessageException refused = Assert.Throws<SimplyErrorMessageException>(() => gj.Post());
                Assert.Equal(Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Alert", "ALRTENTNOBAL"), refused.Message);
                // The refused post wrote nothing, so tJourEnt is still empty.
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tJourEnt"));
                // The company stays open: the entry, balanced, posts.
                gj.SetCredit(100, 2);
                Assert.True(gj.Post());
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tJourEnt"));
                books.Sdk.CloseGeneralJournal(ref gj);
            }
        }

        [Fact]
        public void RecurringEntryIsStoredAndRecalled()
        {
            using (var books = new SdkBooks())
            {
                GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                Fill(gj, "RENT", 100, 100);
                RcStore store = gj.DoRcStore();
                store.StoreName = "Monthly paper";
                store.Frequency = "Monthly";
                Assert.True(store.Save());
                // The stored entry leaves its name in tRCGen, which holds one row here, so a bare
                // scalar query reads it.
                Assert.Equal("Monthly paper", books.Scalar("SELECT sRCName FROM tRCGen"));
                // The stored entry is recalled into a fresh journal (undoing a filled one asks, which the SDK's alert cannot answer).
                books.Sdk.CloseGeneralJournal(ref gj);
                gj = books.Sdk.OpenGeneralJournal();

                RcRecall recall = gj.DoRcRecall();
                Assert.True(recall.RecallJournalEntry("Monthly paper"));
                // The recall restores the amounts and the source set by Fill.
                Assert.Equal(100.0, gj.GetDebit(1));
                Assert.Equal("RENT", gj.Source);
                books.Sdk.CloseGeneralJournal(ref gj);
            }
        }

        /// <summary>A weekly entry posted late, on a later due date: the next one is due a week on.</summary>
        [Fact]
        public void RecurringEntryPostedLateOnADueDateIsDueAWeekOn()
        {
            using (var books = new SdkBooks())
            {
                GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                Fill(gj, "RENT", 100, 100);
                // The date is set after Fill, so the stored weekly entry starts on 03/01/2026.
                gj.SetJournalDate("03/01/2026");
                RcStore store = gj.DoRcStore();
                store.StoreName = "Weekly paper";
                store.Frequency = "Weekly";
                Assert.True(store.Save());
                books.Sdk.CloseGeneralJournal(ref gj);
                gj = books.Sdk.OpenGeneralJournal();
                Assert.True(gj.DoRcRecall().RecallJournalEntry("Weekly paper"));
                // 03/15 is two weeks after 03/01, so it is itself a weekly due date.
                gj.SetJournalDate("03/15/2026");
                Assert.True(gj.Post());
                // The next due date counts from the posting date, 03/15 + 7 = 03/22, not from the
                // missed 03/08.
                Assert.Equal(new System.DateTime(2026, 3, 22), books.Scalar("SELECT dtNextDue FROM tRCGen"));
                books.Sdk.CloseGeneralJournal(ref gj);
            }
        }
    }
}
