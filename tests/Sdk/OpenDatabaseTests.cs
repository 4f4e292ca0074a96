/*
 * Opens a company file through the SDKInstanceManager singleton as different users and checks the
 * connection, the logged-on user and the user log the open leaves. Each test creates its own
 * SdkCompany and adds users whose third AddUser argument decides the third-party right: users
 * added with 2 can log on through the SDK and the user added with 0 is refused. Every test must
 * close what it opened, because the connection manager and the user are process-wide singletons.
 * Refusals come back either as false or, once an alert implementation is set, as a
 * SimplyErrorMessageException that carries a message id. The lock test runs a second copy of the
 * SDK in another AppDomain and talks to it through SecondProgram.
 */
using System;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using SimplySDK;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// Putting these tests in the shared collection keeps them from running in parallel with the
    /// other tests that use the same singletons.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class OpenDatabaseTests
    {
        /// <summary>
        /// This is the name the user log is expected to record in SADesc.
        /// </summary>
        private const string AppName = "SDK tests";
        private const string AppCode = "SDKTST";

        /// <summary>
        /// Opening must leave a connection, the named user and an exclusive user-log row, and
        /// closing must drop the connection.
        /// </summary>
        [Fact]
        public void OpenLogsTheUserOnAndCloseLogsOff()
        {
            using (SdkCompany company = SdkCompany.Create())
            {
                company.AddUser("clerk", "Secret-1", 2);
                SDKInstanceManager sdk = SDKInstanceManager.Instance;

                Assert.True(sdk.OpenDatabase(company.FilePath, "clerk", "Secret-1", false, AppName, AppCode, 1));
                // The close sits in finally, so a failed assertion still releases the file for the
                // next test in the collection.
                try
                {
                    Assert.True(ConnectionManager.Instance.IsConnectionOpen);
                    Assert.Equal("clerk", User.Instance.Username);
                    // The user-log row is keyed by the ID of the user who just logged on.
                    UserLog log = new UserLog(User.Instance.ID);
                    Assert.True(log.Load());
                    Assert.True(log.Exclusive);
                    Assert.Equal(AppName, log.SADesc);
                }
                finally
                {
                    sdk.CloseDatabase();
                }
                // This check is outside the finally block, so reaching it means CloseDatabase has
                // run.
                Assert.False(ConnectionManager.Instance.IsConnectionOpen);
            }
        }

        /// <summary>
        /// Tries each kind of refusal in turn on the same file and checks that none leaves a
        /// connection open, so each later open starts with no connection.
        /// </summary>
        [Fact]
        public void WrongPasswordUnknownUserAndNoThirdPartyRightAreRefused()
        {
            using (SdkCompany company = SdkCompany.Create())
            {
                company.AddUser("clerk", "Secret-1", 2);
                company.AddUser("bookkeeper", "Secret-2", 0);
                SDKInstanceManager sdk = SDKInstanceManager.Instance;
                // the SDK's own alerts, which raise refusals to the calling program
                sdk.SetAlertImplementation(new SimplySDK.Support.SDKAlert());

                // A wrong password (compared exactly): the log-on's alert.
                SimplyErrorMessageException badPassword = Assert.Throws<SimplyErrorMessageException>(
                    () => sdk.OpenDatabase(company.FilePath, "clerk", "secret-1", false, AppName, AppCode, 1));
                // The message must equal the language table's entry, so the text is the standard
                // bad-password alert.
                Assert.Equal(SimplyMessageId.BadPassword, badPassword.MessageId);
                Assert.Equal(SimplyLanguage.Instance.GetString("Alert", "ALRTBADPASSWORD"), badPassword.Message);
                // the refused open leaves no connection behind
                Assert.False(ConnectionManager.Instance.IsConnectionOpen);
                // User names are compared exactly too; an unknown one is refused without an alert.
                Assert.False(sdk.OpenDatabase(company.FilePath, "Clerk", "Secret-1", false, AppName, AppCode, 1));
                Assert.False(ConnectionManager.Instance.IsConnectionOpen);
                // The right password opens.
                Assert.True(sdk.OpenDatabase(company.FilePath, "clerk", "Secret-1", false, AppName, AppCode, 1));
                // The successful open proves that the earlier refusals left the file openable, and
                // the close frees it for the last case.
                sdk.CloseDatabase();

                // The right password of a user without the third-party right: the code's alert.
                SimplyErrorMessageException refused = Assert.Throws<SimplyErrorMessageException>(
                    () => sdk.OpenDatabase(company.FilePath, "bookkeeper", "Secret-2", false, AppName, AppCode, 1));
                // The password is right here, so this refusal comes from the rights check, and its
                // text comes from the NET_Alert section.
                Assert.Equal(SimplyMessageId.NoRightsLoginThirdParty, refused.MessageId);
                Assert.Equal(SimplyLanguage.Instance.GetString("NET_Alert", "ALERT_NO_3RDPARTY_RIGHTS"), refused.Message);
                Assert.False(ConnectionManager.Instance.IsConnectionOpen);
            }
        }

        /// <summary>
        /// In one AppDomain both callers would share the same singletons and connection, so the
        /// competing program runs in a domain of its own and must be refused with ERROR_DBLOCKED.
        /// </summary>
        [Fact]
        public void SecondExclusiveOpenIsRefusedWhileTheFirstHoldsTheFile()
        {
            using (SdkCompany company = SdkCompany.Create())
            {
                company.AddUser("clerk", "Secret-1", 2);
                company.AddUser("auditor", "Secret-3", 2);
                SDKInstanceManager sdk = SDKInstanceManager.Instance;
                // The other program: the SDK in an application domain of its own (its own singletons
                // and its own connection to the company's database server).
                AppDomain domain = AppDomain.CreateDomain("second program", null, AppDomain.CurrentDomain.SetupInformation);
                try
                {
                    // Because SecondProgram derives from MarshalByRefObject,
                    // CreateInstanceAndUnwrap returns a proxy, and its calls run inside the other
                    // domain with that domain's SDK instance.
                    SecondProgram second = (SecondProgram)domain.CreateInstanceAndUnwrap(
                        typeof(SecondProgram).Assembly.FullName, typeof(SecondProgram).FullName);

                    Assert.True(sdk.OpenDatabase(company.FilePath, "clerk", "Secret-1", false, AppName, AppCode, 1));
                    try
                    {
                        // While clerk holds the file, the second open is expected to fail with the
                        // lock's message id, which comes back as a string across the domain
                        // boundary.
                        Assert.Equal(SimplyMessageId.ERROR_DBLOCKED.ToString(), second.Open(company.FilePath, "auditor", "Secret-3"));
                    }
                    finally
                    {
                        sdk.CloseDatabase();
                    }
                    // Once the first has closed the file the other program opens it alone.
                    Assert.Equal("opened", second.Open(company.FilePath, "auditor", "Secret-3"));
                    second.Close();
                }
                finally
                {
                    // Unloading in finally discards the other domain's singletons even when an
                    // assertion fails.
                    AppDomain.Unload(domain);
                }
            }
        }

        /// <summary>Another program using the SDK: opens exclusively, reports the result or the alert.</summary>
        public sealed class SecondProgram : MarshalByRefObject
        {
            /// <summary>
            /// Turns the outcome into a string, so only a plain value crosses the domain boundary:
            /// "opened", "refused" or the alert's message id.
            /// </summary>
            public string Open(string file, string user, string password)
            {
                try
                {
                    return SDKInstanceManager.Instance.OpenDatabase(file, user, password, false, "Second program", "SECOND", 1)
                        ? "opened" : "refused";
                }
                catch (SimplyErrorMessageException e)
                {
                    // After a thrown refusal this closes the data file in this domain, so a later
                    // Open here starts from a closed file.
                    DataFile.CloseData(true);
                    return e.MessageId.ToString();
                }
            }

            public void Close()
            {
                SDKInstanceManager.Instance.CloseDatabase();
            }
        }
    }
}
