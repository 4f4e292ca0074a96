/*
 * Checks through the SDK that the journal date rules and a sales line with no account stop a post
 * with the text kept under their own language keys. WithAlert swaps the system's alert object for
 * the length of a test body. It writes the old one back through reflection. This lets an
 * AnsweringAlert record questions while refusals still surface as SimplyErrorMessageException.
 * Expected texts come from SimplyLanguage through Text and Lead, so the tests compare against
 * whatever wording the language files hold rather than literal strings.
 */
using System.Collections.Generic;
using System.Reflection;
using Accounting.Tests.Support;
using Simply.Domain.Utility;
using SimplySDK;
using SimplySDK.GeneralModule;
using SimplySDK.ReceivableModule;
using SimplySDK.Support;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// The date checks the journals rest on, and a line with no account, through the SDK: each
    /// refusal and question says what is wrong with its own text.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class JournalAlertTextTests
    {
        /// <summary>The SDK's alert that answers every question Yes and keeps its text; refusals throw as before.</summary>
        private sealed class AnsweringAlert : SDKAlert
        {
            /// <summary>
            /// Filled in the order the questions are asked, so a test can compare the whole
            /// sequence and not just its members.
            /// </summary>
            public readonly List<string> Questions = new List<string>();

            /// <summary>
            /// Only questions are overridden, and answering Yes lets a post that asks go ahead.
            /// </summary>
            public override AlertResult AskAlert(SimplyMessage message)
            {
                Questions.Add(message.Message);
                return AlertResult.Yes;
            }
        }

        private static string Text(string file, string key)
        {
            string text = SimplyLanguage.Instance.GetString(file, key);
            // An empty text would let StartsWith pass on any message, so the key itself must
            // resolve to some text.
            Assert.False(string.IsNullOrEmpty(text), file + " " + key);
            return text;
        }

        /// <summary>The text of a formatted alert before its first placeholder.</summary>
        private static string Lead(string file, string key)
        {
            // For example, a text "Date {0} is later" gives "Date ". A text with no brace comes
            // back whole.
            return Text(file, key).Split('{')[0];
        }

        private static void WithAlert(SDKAlert alert, System.Action body)
        {
            // The alert in place is read before the swap, so the finally block can put it back
            // even when the body throws.
            FieldInfo field = typeof(SimplySystem).GetField("m_alertInstance", BindingFlags.NonPublic | BindingFlags.Instance);
            object previous = field.GetValue(SimplySystem.Instance);
            SDKInstanceManager.Instance.SetAlertImplementation(alert);
            try
            {
                body();
            }
            finally
            {
                field.SetValue(SimplySystem.Instance, previous);
            }
        }

        private static string Refusal(GeneralJournal gj, string date)
        {
            gj.SetJournalDate(date);
            // Returns the refusal's message. The journal keeps its lines after a refused post, so
            // the next call only has to change the date.
            return Assert.Throws<SimplyErrorMessageException>(() => gj.Post()).Message;
        }

        [Fact]
        public void GeneralJournalDatesAreCheckedWithTheirTexts()
        {
            using (var books = new SdkBooks())
            {
                var alert = new AnsweringAlert();
                WithAlert(alert, () =>
                {
                    GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                    gj.Source = "D-1";
                    gj.SetAccount("5300", 1);
                    gj.SetDebit(100, 1);
                    gj.SetAccount("1060", 2);
                    gj.SetCredit(100, 2);
                    // The session date is 03/31/2026 and the fiscal year ends 12/31/2026.
                    Assert.StartsWith(Lead("Alert", "ALRTDATEFUTURE"), Refusal(gj, "04/15/2026"));
                    Assert.StartsWith(Lead("Alert", "ALRTDATENEWYEAR"), Refusal(gj, "01/15/2027"));
                    // Neither refused post left a journal entry behind.
                    Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tJourEnt"));

                    // A date in the year before asks whether to post there, and about the earlier month.
                    gj.SetJournalDate("12/15/2025");
                    // The post goes ahead because AnsweringAlert answers Yes to each question it
                    // raises.
                    Assert.True(gj.Post());
                    // The list must hold exactly these two texts, in this order.
                    Assert.Equal(new[] { Text("Misc", "MISCPRIORYEAR"), Text("Misc", "MISCPRIORDATE") }, alert.Questions);
                    books.Sdk.CloseGeneralJournal(ref gj);
                });
            }
        }

        [Fact]
        public void InvoiceLineWithAnAmountAndNoAccountIsRefusedWithItsText()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                WithAlert(new AnsweringAlert(), () =>
                {
                    SalesJournal sales = books.Sdk.OpenSalesJournal();
                    // A positive return means the customer added by AddPartners was selected.
                    Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                    sales.SetJournalDate("03/20/2026");
                    sales.InvoiceNumber = "1001";
                    sales.SetDescription("Consulting", 1);
                    sales.SetQuantity(2, 1);
                    sales.SetPrice(50, 1);
                    Assert.Equal(Text("Journal", "JOURNOITEMACCT"),
                        Assert.Throws<SimplyErrorMessageException>(() => sales.Post()).Message);
                    books.Sdk.CloseSalesJournal(ref sales);
                });
                // Counted after the alert is put back: the refusal wrote no customer transaction.
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tCusTr"));
            }
        }

        [Fact]
        public void IndiaAdditionalInfoNeedsTheVoucherDateAndNumber()
        {
            using (var books = new SdkBooks())
            {
                // An India company for this session: the country is not saved (PurgeSetting drops it).
                Sage.Simply.Domain.Entities.Company.Instance.ActualCountry = 6;
                try
                {
                    GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                    AdditionalInfo info = gj.DoAdditionalInfo();
                    // With no voucher number or date, the save is refused with the text that asks
                    // for them.
                    Assert.StartsWith(Lead("Error", "ERR_VCHRMUSTENTER"), Assert.Throws<SimplyErrorMessageException>(() => info.Save()).Message);
                    info.SetAdditionalComment("V-7");
                    info.SetAdditionalDate("03/15/2026");
                    Assert.True(info.Save());
                    books.Sdk.CloseGeneralJournal(ref gj);
                }
                finally
                {
                    // Run in finally so the session's company drops the changed country even when
                    // an assertion fails.
                    Sage.Simply.Domain.Entities.Company.Instance.PurgeSetting();
                }
            }
        }
    }
}
