using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Reflection;
using Accounting.Tests.Sdk;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.AllaZo;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.AllaZo;
using Simply.Domain.Utility;
using SimplySDK.ReceivableModule;
using Stubs.CardPayment;
using Xunit;

namespace Accounting.Tests.CardPayment
{
    /// <summary>
    /// A sale paid by card, as the sales window joins the card dialog's coordinator with the sales
    /// journal: the coordinator authorises the invoice's total through the 020 client against the
    /// stand-in service; only an authorisation the card model finds fit to post lets the invoice
    /// post; the host then records the card transaction under the posted journal entry, and the
    /// authorisation is completed as a sale (or later voided).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CardCoordinatorTests : IDisposable
    {
        const string Invoice = "INV-2001";

        readonly CardPaymentService m_service = new CardPaymentService();
        readonly SdkBooks m_books;
        readonly RecordingAlert m_alert = new RecordingAlert();
        readonly IAlert m_previousAlert;
        SalesJournal m_sales;

        public CardCoordinatorTests()
        {
            var settings = (ApplicationSettingsBase)typeof(SPSConfig).Assembly
                .GetType("Sage.DALRONO.RALNONO.AllaZo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["Sage_DALRONO_RALNONO_AllaZo_TransactionProcessing_TRANSACTION_PROCESSING"] = m_service.ProcessingUrl;
            settings["Sage_DALRONO_RALNONO_AllaZo_TransactionReporting_VTERM_REPORTING"] = m_service.ReportingUrl;
            m_books = new SdkBooks();
            m_books.AddPartners();

            // The settings window's save: the company accepts one card, deposited to the chequing account, and has a merchant
            // account; the clerk may take payments (the receipts right: a sale paid now is a receipt).
            Assert.True(SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(() =>
            {
                var card = new CreditCard { ID = 1, Name = "Visa", Used = false };
                card.AcctNumAsset = new AcctNum(10600000);
                card.Save();
                Company.Instance.MerchantId = "M-200";
                Company.Instance.MerchantKey = "KEY-200";
                User.Instance.RJAccess = (short)AccessRights.BACCESS;
                User.Instance.Save();
                return true;
            })));
            CreditCards.Instance.PurgeSetting();
            // The host program has the company open too; it records the card transaction of a posted sale.
            Assert.True(SADatabaseAccess.OpenDatabase(m_books.Company.FilePath, 0, "", CompanyFolder.DbUser, CompanyFolder.DbPassword,
                "127.0.0.1", "", SimplySystem.Instance.MySqlPort));
            m_previousAlert = SimplySystem.Instance.AlertInstance;
            SimplySystem.Instance.AlertInstance = m_alert;
        }

        public void Dispose()
        {
            try
            {
                // The other tests run without an alert window (its setter takes no null).
                typeof(SimplySystem).GetField("m_alertInstance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SimplySystem.Instance, m_previousAlert);
                SADatabaseAccess.CloseDatabase();
                if (m_sales != null)
                    m_books.Sdk.CloseSalesJournal(ref m_sales);
            }
            finally
            {
                m_books.Dispose();
                m_service.Dispose();
            }
        }

        /// <summary>
        /// The sales window: an invoice of 2 at 50 to Harbour Cafe paid by Visa; the card dialog
        /// opens on the invoice's total and the user types the card in, then Authorize.
        /// </summary>
        SPSCreditCardCoordinator Authorise()
        {
            m_sales = m_books.Sdk.OpenSalesJournal();
            Assert.True(m_sales.SelectAPARLedger("Harbour Cafe") > 0);
            m_sales.SetJournalDate("03/20/2026");
            m_sales.InvoiceNumber = Invoice;
            m_sales.SetDescription("Consulting", 1);
            m_sales.SetQuantity(2, 1);
            m_sales.SetPrice(50, 1);
            m_sales.SetLineAccount("4020", 1);
            Assert.NotEqual(0, m_sales.SelectPaidByType("Visa"));
            Assert.True(((Simply.Domain.Journals.APARJournals.APARJournalModel)typeof(SalesJournal)
                .GetProperty("Model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_sales, null)).CanProcessCreditCard);

            var coordinator = new SPSCreditCardCoordinator(new ImmediateProcessing());
            var sale = new SPSData(new SimplyDate(), new Money(m_sales.GetTotalAmount()), "Harbour Cafe", "1 Main St", "", "Vancouver",
                "BC", "V5K 0A1", "Canada", "cafe@example.com", m_sales.InvoiceNumber);
            coordinator.SetMode(sale, false, false);
            coordinator.SPSMode.InitInfoModel(sale);
            SPSCreditCardInfoModel card = coordinator.SPSCreditCardInfoModel;
            card.CreditCardNumber = "4111111111111111";
            card.ExpirationDateMM = "03";
            card.ExpirationDateYY = "27";
            card.VerificationNumber = "123";
            Assert.True(card.DoCreditCardInfoValidation());
            coordinator.SPSMode.OnAuthButtonClicked();
            Assert.Equal("BANKCARD_AUTHONLY", m_service.Requests.Single().Method);
            return coordinator;
        }

        /// <summary>The sales window's Post: the card must be fit to post; then the invoice posts, the host records the card under the entry, and the sale completes.</summary>
        int PostPaidByCard(SPSCreditCardCoordinator coordinator)
        {
            if (!coordinator.SPSCreditCardInfoModel.IsCreditCardOKToPost(m_sales.GetTotalAmount(), m_sales.InvoiceNumber))
                return 0;
            Assert.True(m_sales.Post());
            int entry = m_sales.GetLastJournalNumber();
            Assert.True(coordinator.SPSMode.AddSPSCreditCardTransInterop(new SPSPrimaryKey(entry, SPSTransactionType.Auth)));
            coordinator.SPSMode.OnPostButtonClicked();
            return entry;
        }

        [Fact]
        public void ApprovedCardSaleIsPostedAndItsCardRecordedUnderTheEntry()
        {
            m_service.Approve = true;
            SPSCreditCardCoordinator coordinator = Authorise();
            CardPaymentRequest auth = m_service.Requests.Single();
            Assert.Equal(100.0, double.Parse(auth.Fields["amount"], System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(Invoice, auth.Fields["order_number"]);
            Assert.Equal("M-200", auth.Fields["merchant_id"]);

            int entry = PostPaidByCard(coordinator);

            Assert.Equal("BANKCARD_PRIOR_AUTH_SALE", m_service.Requests.Last().Method);
            // The card's deposit account takes the sale; the card row carries the entry's id.
            Assert.Equal(100.0, Convert.ToDouble(m_books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 10600000)));
            Assert.Equal(100.0, Convert.ToDouble(m_books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 40200000)));
            Assert.Equal(1L, m_books.Count("SELECT COUNT(*) FROM tCCardTr WHERE lSPSTrId = ? AND sSource = ? AND sCCNum = '1111' AND sRefNum = ?",
                entry, Invoice, coordinator.SPSCreditCardInfoModel.ReferenceNum));
            Assert.Empty(m_alert.Stops);
        }

        [Fact]
        public void DeclinedCardLeavesNothingPosted()
        {
            SPSCreditCardCoordinator coordinator = Authorise();

            Assert.True(coordinator.SPSCreditCardInfoModel.IsAuthorizationCodeEmpty);
            Assert.Equal(0, PostPaidByCard(coordinator));
            // The decline, then the sales window's refusal to post an unauthorised card.
            Assert.Equal(2, m_alert.Stops.Count);
            Assert.Contains("DECLINED", m_alert.Stops[0]);
            Assert.Equal(0L, m_books.Count("SELECT COUNT(*) FROM tJEntAct"));
            Assert.Equal(0L, m_books.Count("SELECT COUNT(*) FROM tCCardTr"));
            Assert.Single(m_service.Requests);
        }

        [Fact]
        public void PostedCardSaleIsVoidedAndTheRecordReversed()
        {
            m_service.Approve = true;
            SPSCreditCardCoordinator coordinator = Authorise();
            int entry = PostPaidByCard(coordinator);
            string saleReference = coordinator.SPSCreditCardInfoModel.ReferenceNum;

            // Reversing the sale opens the dialog in reverse mode on the same record.
            var sale = new SPSData(new SimplyDate(), new Money(100), "Harbour Cafe", "", "", "", "", "", "", "", Invoice);
            coordinator.SetMode(sale, false, true);
            coordinator.SPSMode.InitInfoModel(sale);
            Assert.Equal("VIEW_BANKCARD_TRANSACTION_DETAIL", m_service.Requests.Last().Method);
            coordinator.SPSMode.OnAuthButtonClicked();

            CardPaymentRequest voided = m_service.Requests.Last();
            Assert.Equal("BANKCARD_VOID", voided.Method);
            Assert.Equal(saleReference, voided.Fields["reference"]);
            var stored = new CreditCardTrans();
            Assert.True(stored.Load(entry, (int)SPSTransactionType.Auth));
            Assert.Equal(-100.0, stored.Amount);
            Assert.Equal("VOID", stored.AuthCode);
            Assert.Empty(m_alert.Stops);
        }

        /// <summary>The progress window: runs the work and its completion on the caller's thread.</summary>
        class ImmediateProcessing : ISPSProcessing
        {
            DoWorkEventHandler m_work;
            RunWorkerCompletedEventHandler m_completed;

            public void Initialize(string text, DoWorkEventHandler work, RunWorkerCompletedEventHandler workCompleted)
            {
                m_work = work;
                m_completed = workCompleted;
            }

            public void StartProcessing()
            {
                var args = new DoWorkEventArgs(null);
                m_work(this, args);
                m_completed(this, new RunWorkerCompletedEventArgs(args.Result, null, false));
            }

            public void EndProcessing() { }
        }

        /// <summary>The alert window: keeps the stop alerts' texts and answers No.</summary>
        class RecordingAlert : AlertBase
        {
            public readonly List<string> Stops = new List<string>();

            public override void StopAlert(SimplyMessage message) { Stops.Add(message.Message); }
            public override void InfoAlert(SimplyMessage message) { }
            public override bool StopAlertNotShow(SimplyMessage message) { Stops.Add(message.Message); return true; }
            public override void AdviceAlert(SimplyMessage message) { }
            public override AlertResult WarnAlert(SimplyMessage message) { return AlertResult.NO; }
            public override AlertResult AskAlert(SimplyMessage message) { return AlertResult.NO; }
            public override AlertResult AskAlertAdvice(SimplyMessage message) { return AlertResult.NO; }
            public override AlertResult YNCAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult AskSaveAlert() { return AlertResult.NO; }
            public override int CustomAlert(SimplyCustomMessage message) { return 0; }
            public override AlertResult YesAllNoAlert(SimplyMessage message) { return AlertResult.NO; }
            public override AlertResult IgnoreRetryAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult RetryCancelAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult ContinueAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult BackupAlert(SimplyMessage message) { return AlertResult.NO; }
            public override AlertResult SetReadyAlert(SimplyMessage message) { return AlertResult.NO; }
            public override AlertResult TestPrintAlert(SimplyMessage message) { return AlertResult.NO; }
            public override void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService) { Stops.Add(message.Message); }
        }
    }
}
