/*
 * Checks that the accounts setup notices unequal opening debits and credits, shows its two
 * dialogs, and puts the difference on the account the user picks. The private Dialogs class
 * answers both dialogs: the setup calls it first for the balance choice, then for the account.
 * Along the way it records every text each model builds for display. The recording alert catches
 * the stops raised by the account dialog's refused OK clicks. The stored account and the
 * debit-credit check then confirm that the books balance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.HomeWindows;
using Simply.Domain.HomeWindows.SecondarySetup;
using Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer;
using Simply.Domain.Utility;
using Xunit;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// Opening balances of a company being set up (tAccount dYts): the accounts setup's check that
    /// debits equal credits (SecSetupAccountModel, SelectDRCRBalanceModel, ValidateDrCrModel), on a
    /// company CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class OpeningBalanceTests
    {
        /// <summary>
        /// Account numbers in the stored form that AddAccount and AcctNum take; per the test's own
        /// comment, Cash's 1000 counts as a debit and the Loan's 600 as a credit.
        /// </summary>
        private const int Cash = 10600000;
        private const int Loan = 21000000;
        private const int RetainedEarnings = 35600000;

        [Fact]
        public void AnImbalanceIsShownWithItsDialogTextsAndAppliedToTheChosenAccount()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                company.AddBooks();
                company.AddAccount(Cash, "Cash", 1000);
                company.AddAccount(Loan, "Bank Loan", 600);
                company.AddAccount(RetainedEarnings, "Retained Earnings", 0);
                // The setup runs under a loaded user, so User.Instance is filled with a newly
                // added user before the setup is called.
                Assert.True(User.Instance.Load(company.AddUser("sysadmin", "Secret-1")));
                RecordingAlert alert = new RecordingAlert();
                IAlert before = SimplySystem.Instance.AlertInstance;
                SimplySystem.Instance.AlertInstance = alert;
                try
                {
                    // Debits 1000 against credits 600: the user balances them; no retained earnings
                    // account is linked, so the setup asks for the account.
                    Dialogs dialogs = new Dialogs { Choice = 1 };
                    // The account dialog is answered with the account's internal ID, not its
                    // number, so the list record is looked up by number to get that ID.
                    dialogs.Account = AccountListRecMgr.Instance.FindListRecByAcctNum(new AcctNum(RetainedEarnings)).ID;
                    SecSetupAccountModel setup = new SecSetupAccountModel();
                    setup.AskAlertDRCRBalanceSelect = dialogs;
                    setup.AskAlertAcctSelect = dialogs;
                    int line = 0;
                    // A true result means the setup may go on to save, after getting choice 1 from
                    // the balance dialog and the account from the account dialog.
                    Assert.True(setup.BalanceAndCheckAccountOrderBeforeSave(ref line));

                    // The first five texts come from the balance dialog (intro, header, two
                    // options, help) and the sixth from the account dialog's intro, in the order
                    // the Dialogs methods add them.
                    Assert.Equal(new[] { "Total debits do not equal total credits in the opening account balances.", "Warning",
                        "Apply the difference to an account so that debits equal credits.", "Save the balances without balancing debits and credits.",
                        "Debits must equal credits in the opening balances before the account history can be finished.",
                        "Total debits do not equal total credits, and no retained earnings account is linked. Select the account that takes the difference." },
                        dialogs.Texts);
                    // OK with no account, then with a typed account that does not exist: both refused.
                    Assert.Equal(new[] { SimplyMessageId.NoAccountMsg, SimplyMessageId.AlertMsg }, alert.Stops.ToArray());
                    Assert.Equal(new[] { "Select an account.", "The account you entered does not exist. Enter or select an existing account." }, alert.Texts);

                    // The missing credit of 400 went to the chosen account.
                    Account stored = new Account();
                    Assert.True(stored.Load(dialogs.Account));
                    // 1000 in debits against 600 in credits leaves 400 missing on the credit side.
                    // Retained earnings started at 0 and now holds 400, so both sides total 1000.
                    Assert.Equal(400, stored.StartBalance.Amount);
                    double diff;
                    // Only the returned boolean is tested; diff is the check's out value.
                    Assert.True(ValidateDrCrModel.CheckDebitsEqualToCredits(out diff));
                }
                finally
                {
                    RecordingAlert.PutBack(before);
                }
            }
        }

        /// <summary>The user's answers to the two dialogs; keeps the texts they show.</summary>
        private sealed class Dialogs : IAskAlertDRCRBalanceSelect, IAskAlertAcctSelect
        {
            /// <summary>
            /// The option number handed back to the balance dialog; 1 picks the first option,
            /// applying the difference to an account.
            /// </summary>
            public int Choice;
            public int Account;
            public readonly List<string> Texts = new List<string>();

            /// <summary>
            /// Asks the model for the texts the balance dialog would show, records them in display
            /// order, and answers with Choice; returning true gives the setup an answer to act on.
            /// </summary>
            public bool GetDRCRBalanceSelection(SelectDRCRBalanceModel model, out int choice)
            {
                string header, opt1, opt2, help;
                model.CreateOptionStrings(out header, out opt1, out opt2, out help);
                Texts.AddRange(new[] { model.CreateIntroMessage(), header, opt1, opt2, help });
                choice = Choice;
                return true;
            }

            /// <summary>
            /// Presses OK three times on the account model: with nothing chosen, with text typed
            /// but no valid account, then with the chosen ID. Only the last click may succeed.
            /// </summary>
            public bool GetAccountSelection(AcctSelectModel model)
            {
                Texts.Add(model.CreateIntroMessage());
                CancelEventArgs ok = new CancelEventArgs();
                // The same args object carries Cancel across the first two clicks, and only its
                // state after the second click is asserted.
                model.OnOKClicked(null, ok);
                model.HasText = true;
                model.OnOKClicked(null, ok);
                Assert.True(ok.Cancel);
                model.AccountInternalID = Account;
                // New args, so a Cancel left true by the refused clicks cannot hide the outcome of
                // the valid one.
                ok = new CancelEventArgs();
                model.OnOKClicked(null, ok);
                // The selection counts only when the last click was not cancelled and the model's
                // result is OK.
                return !ok.Cancel && model.Result == AlertResult.OK;
            }
        }
    }
}
