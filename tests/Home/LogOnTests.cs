/*
 * Drives company log-on end to end on a company HomeCompany opens. It covers three parts: the
 * open-company window's starting folder and file name taken from the profile, the password model's
 * counted tries for a user added to the company, and the per-edition log-on classes with the log
 * records they write. Each test puts in a recording alert and restores the previous one in a
 * finally block, so the messages a log-on raises are counted rather than shown. The shared Profile
 * and SimplySystem singletons leave each test as they came.
 */
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain;
using Simply.Domain.Start;
using Simply.Domain.Utility;
using Xunit;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// Opening a company file through the log-on window's model (PasswordModel over DataFile) and
    /// the log-on rules (UserLogOn and its edition subclasses) on a company CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class LogOnTests
    {
        /// <summary>The open-company window starts in the folder of the company last opened, a Linux path, with its name.</summary>
        [Fact]
        public void TheOpenWindowStartsAtTheCompanyLastOpened()
        {
            // The profile is a process-wide singleton, so its value is saved here and restored in
            // the finally block; otherwise every later test would see this test's path.
            string before = Profile.Instance.DataFileLastOpened;
            Profile.Instance.DataFileLastOpened = "/tmp/x/H7.SAI";
            try
            {
                // The model is built after the profile is set, and the assertions show it splits
                // the stored path into folder "/tmp/x" and file "H7.SAI".
                SelDataFileDomain open = new SelDataFileDomain();
                Assert.Equal("/tmp/x", open.InitialDirectory);
                Assert.Equal("H7.SAI", open.FileName);
            }
            finally
            {
                Profile.Instance.DataFileLastOpened = before;
            }
        }

        /// <summary>
        /// The password differs from the stored one only in the case of its first letter, and every
        /// such try is refused. The limit flag turns true only on the last allowed try, and each
        /// refusal clears the typed password and raises one ShowMessage stop.
        /// </summary>
        [Fact]
        public void RightPasswordOpensWrongIsRefusedAndTheTryLimitHolds()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                company.AddUser("clerk", "Secret-1");
                // The helper's own connection is closed so that the password model has to open
                // one, which the IsConnectionOpen checks then observe.
                company.CloseConnection();
                RecordingAlert alert = new RecordingAlert();
                IAlert before = SimplySystem.Instance.AlertInstance;
                SimplySystem.Instance.AlertInstance = alert;
                try
                {
                    PasswordModel model = new PasswordModel(new DataFile(company.SaiPath, false));
                    model.Username = "clerk";
                    bool reachedLimit = false;
                    // Trace with a limit of 3: tries 1 and 2 leave reachedLimit false, try 3 sets
                    // it true, and TryCount follows the loop counter as 1, 2, 3.
                    for (int tries = 1; tries <= PasswordModel.MAXNUMOFTRIES; tries++)
                    {
                        model.Password = "secret-1";
                        Assert.False(model.TryToLogIn(ref reachedLimit));
                        Assert.Equal(tries, model.TryCount);
                        Assert.Equal(tries == PasswordModel.MAXNUMOFTRIES, reachedLimit);
                        Assert.Equal("", model.Password);
                    }
                    Assert.Equal(PasswordModel.MAXNUMOFTRIES, alert.Stops.FindAll(id => id == SimplyMessageId.MsgError_ShowMessage).Count);
                    Assert.False(ConnectionManager.Instance.IsConnectionOpen);

                    // TryCount is a settable property that the refused tries raised to the limit,
                    // so it is put back to 0 before the right password is tried.
                    model.TryCount = 0;
                    model.Password = "Secret-1";
                    Assert.True(model.TryToLogIn(ref reachedLimit));
                    Assert.False(reachedLimit);
                    Assert.True(ConnectionManager.Instance.IsConnectionOpen);
                    // A successful log-on loads the user singleton, and its name matches the one
                    // typed.
                    Assert.Equal("clerk", User.Instance.Username);
                }
                finally
                {
                    RecordingAlert.PutBack(before);
                }
            }
        }

        /// <summary>
        /// Runs every edition's log-on class against one company. An exclusive log-on writes a
        /// UserLog record marked exclusive and blocks further log-ons, and log-off removes that
        /// record before the shared attempts are made.
        /// </summary>
        [Fact]
        public void ExclusiveLogOnHoldsTheFileAndSharedLogOnsAreRefusedByTheSerialCheck()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                int clerk = company.AddUser("clerk", "Secret-1");
                int auditor = company.AddUser("auditor", "Secret-2");
                RecordingAlert alert = new RecordingAlert();
                IAlert before = SimplySystem.Instance.AlertInstance;
                SimplySystem.Instance.AlertInstance = alert;
                try
                {
                    CommonData data = new CommonData();
                    // The second argument true asks for exclusive use; the same CommonData
                    // instance is passed to every call below.
                    Assert.True(new BasicUserLogOn().LogOnUser("HOME", true, clerk, data));
                    // The log record is keyed by the user id, and Load finds it only because the
                    // log-on above wrote it.
                    UserLog log = new UserLog(clerk);
                    Assert.True(log.Load());
                    Assert.True(log.Exclusive);

                    // The same user again, and another user beside an exclusive one, are refused.
                    Assert.False(new BasicUserLogOn().LogOnUser("HOME", true, clerk, data));
                    Assert.Contains(SimplyMessageId.ERROR_SAMEUSER, alert.Stops);
                    Assert.False(new EntUserLogOn().LogOnUser("HOME", false, auditor, data));
                    Assert.Contains(SimplyMessageId.ERROR_DBEXCL, alert.Stops);
                    // Log-off has to come first; without it the shared attempts below would be
                    // refused with ERROR_DBEXCL rather than reaching the serial check.
                    Assert.True(new BasicUserLogOn().LogOffUser(clerk));
                    Assert.False(UserLog.DoesExist(clerk));

                    // No key code is valid here, so every shared log-on is refused by the serial
                    // check, the trial's too, and leaves no log record.
                    alert.Stops.Clear();
                    Assert.False(new BasicUserLogOn().LogOnUser("HOME", false, auditor, data));
                    Assert.False(new TrialUserLogOn().LogOnUser("HOME", false, auditor, data));
                    Assert.False(new OMEUserLogOn().LogOnUser("HOME", false, auditor, data));
                    // Stops was cleared above, so exactly three BADSERIAL stops, one from each
                    // edition's class, are counted here.
                    Assert.Equal(3, alert.Stops.FindAll(id => id == SimplyMessageId.ERROR_BADSERIAL).Count);
                    Assert.False(UserLog.DoesAnyExist());
                }
                finally
                {
                    RecordingAlert.PutBack(before);
                }
            }
        }
    }
}
