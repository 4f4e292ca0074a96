using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.AllaZo;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.InteropToLegacy;
using Simply.ConnectionManagerService;
using Simply.Domain.AllaZo;
using Simply.Domain.Utility;
using Stubs.CardPayment;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.CardPayment
{
    /// <summary>
    /// A sale paid by card, as the sales window joins the card dialog's coordinator: the mode the
    /// coordinator picks runs the authorisation through the 020 client against the stand-in
    /// service, the host records the card transaction in the company database when the sale
    /// posts, and the authorisation is then completed as a sale, or later voided.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CardCoordinatorTests : IDisposable
    {
        // A new company has no home currency yet, so Money keeps whole amounts (no decimals).
        const double SaleAmount = 125;
        const string Invoice = "INV-2001";

        readonly CardPaymentService m_service = new CardPaymentService();
        readonly CompanyFolder m_company = CompanyFolder.Create();
        readonly RecordingAlert m_alert = new RecordingAlert();
        readonly IAlert m_previousAlert;

        public CardCoordinatorTests()
        {
            var settings = (ApplicationSettingsBase)typeof(SPSConfig).Assembly
                .GetType("Sage.DALRONO.RALNONO.AllaZo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["Sage_DALRONO_RALNONO_AllaZo_TransactionProcessing_TRANSACTION_PROCESSING"] = m_service.ProcessingUrl;
            settings["Sage_DALRONO_RALNONO_AllaZo_TransactionReporting_VTERM_REPORTING"] = m_service.ReportingUrl;

            string schemaDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(schemaDir, "003_SageSimplyDataAccess")))
                schemaDir = Path.GetDirectoryName(schemaDir);
            schemaDir = Path.Combine(schemaDir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            Assert.True(new CreateDB().CreateDBTables(Path.Combine(schemaDir, "simply.xsd"), Path.Combine(schemaDir, "data dictionary definition.xml"),
                m_company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
            string port = null;
            string host = null;
            Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(m_company.SajPath, ref port, ref host));
            Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
            // The host program has the company open too; it records the card transaction of a posted sale.
            Assert.True(SADatabaseAccess.OpenDatabase(m_company.SajPath, 0, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, host, "", port));
            SimplySystem.Instance.SetDALSingletons();
            m_previousAlert = SimplySystem.Instance.AlertInstance;
            SimplySystem.Instance.AlertInstance = m_alert;
            Company.Instance.MerchantId = "M-200";
            Company.Instance.MerchantKey = "KEY-200";
        }

        public void Dispose()
        {
            try
            {
                Company.Instance.PurgeSetting();
                // The other tests run without an alert window (its setter takes no null).
                typeof(SimplySystem).GetField("m_alertInstance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SimplySystem.Instance, m_previousAlert);
                SADatabaseAccess.CloseDatabase();
                ConnectionManager.Instance.Disconnect();
                ConnectionManager.ClearSingleton();
            }
            finally
            {
                m_company.Dispose();
                m_service.Dispose();
            }
        }

        static SPSData Sale()
        {
            return new SPSData(new SimplyDate(), new Money(SaleAmount), "Ann Lee", "1 Main St", "", "Vancouver", "BC", "V5K 0A1", "Canada", "ann@example.com", Invoice);
        }

        /// <summary>The sales window opens the card dialog for the sale and the user types the card in, then Authorize.</summary>
        SPSCreditCardCoordinator Authorise(SPSData sale)
        {
            var coordinator = new SPSCreditCardCoordinator(new ImmediateProcessing());
            coordinator.SetMode(sale, false, false);
            coordinator.SPSMode.InitInfoModel(sale);
            SPSCreditCardInfoModel card = coordinator.SPSCreditCardInfoModel;
            card.CreditCardNumber = "4111111111111111";
            card.ExpirationDateMM = "03";
            card.ExpirationDateYY = "27";
            card.VerificationNumber = "123";
            Assert.True(card.DoCreditCardInfoValidation());
            coordinator.SPSMode.OnAuthButtonClicked();
            return coordinator;
        }

        static CreditCardTrans Stored(int id)
        {
            var trans = new CreditCardTrans();
            return trans.Load(id, (int)SPSTransactionType.Auth) ? trans : null;
        }

        [Fact]
        public void ApprovedCardIsAuthorisedRecordedAndCompletedAsASale()
        {
            m_service.Approve = true;
            SPSCreditCardCoordinator coordinator = Authorise(Sale());

            CardPaymentRequest auth = m_service.Requests.Single();
            Assert.Equal("BANKCARD_AUTHONLY", auth.Method);
            Assert.Equal("125", auth.Fields["amount"]);
            Assert.Equal(Invoice, auth.Fields["order_number"]);
            Assert.Equal("M-200", auth.Fields["merchant_id"]);
            Assert.True(coordinator.SPSCreditCardInfoModel.IsCreditCardOKToPost(SaleAmount, Invoice));

            // The sale posts: the host records the card transaction, then the authorisation is captured.
            Assert.True(coordinator.SPSMode.AddSPSCreditCardTransInterop(new SPSPrimaryKey(7, SPSTransactionType.Auth)));
            coordinator.SPSMode.OnPostButtonClicked();

            CardPaymentRequest capture = m_service.Requests.Last();
            Assert.Equal("BANKCARD_PRIOR_AUTH_SALE", capture.Method);
            Assert.Equal(2, m_service.Requests.Length);
            CreditCardTrans stored = Stored(7);
            Assert.NotNull(stored);
            Assert.Equal(SaleAmount, stored.Amount);
            Assert.Equal("1111", stored.CreditCardNum);
            Assert.Equal(Invoice, stored.Source);
            Assert.Equal(coordinator.SPSCreditCardInfoModel.ReferenceNum, stored.RefNum);
            Assert.Equal(coordinator.SPSCreditCardInfoModel.AuthorizationCode, stored.AuthCode);
            Assert.False(string.IsNullOrEmpty(stored.RefNum));
            Assert.Empty(m_alert.Stops);
        }

        [Fact]
        public void DeclinedCardIsReportedAndNothingIsPosted()
        {
            SPSCreditCardCoordinator coordinator = Authorise(Sale());

            Assert.Equal("BANKCARD_AUTHONLY", m_service.Requests.Single().Method);
            Assert.True(coordinator.SPSCreditCardInfoModel.IsAuthorizationCodeEmpty);
            Assert.Contains("DECLINED", m_alert.Stops.Single());
            // The sales window asks before posting; a refused card stops the post.
            Assert.False(coordinator.SPSCreditCardInfoModel.IsCreditCardOKToPost(SaleAmount, Invoice));
            Assert.Null(Stored(7));
            Assert.Single(m_service.Requests);
        }

        [Fact]
        public void PostedCardSaleIsVoidedAndTheRecordReversed()
        {
            m_service.Approve = true;
            SPSCreditCardCoordinator coordinator = Authorise(Sale());
            coordinator.SPSMode.AddSPSCreditCardTransInterop(new SPSPrimaryKey(7, SPSTransactionType.Auth));
            coordinator.SPSMode.OnPostButtonClicked();
            string saleReference = coordinator.SPSCreditCardInfoModel.ReferenceNum;

            // Reversing the sale opens the dialog in reverse mode on the same record.
            coordinator.SetMode(Sale(), false, true);
            coordinator.SPSMode.InitInfoModel(Sale());
            Assert.Equal("VIEW_BANKCARD_TRANSACTION_DETAIL", m_service.Requests.Last().Method);
            coordinator.SPSMode.OnAuthButtonClicked();

            CardPaymentRequest voided = m_service.Requests.Last();
            Assert.Equal("BANKCARD_VOID", voided.Method);
            Assert.Equal(saleReference, voided.Fields["reference"]);
            CreditCardTrans stored = Stored(7);
            Assert.Equal(-SaleAmount, stored.Amount);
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
