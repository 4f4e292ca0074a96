/*
 * Drives the card payment request classes and the reporting singleton against a local HTTP
 * service, and checks both the responses they parse and the form fields they send. The constructor
 * reaches the settings object inside the assembly that holds SPSConfig through reflection, and
 * rewrites the processing and reporting addresses so that both point at that service. The service
 * declines until Approve is set, and it records every request, so LastRequest can check the method
 * and fields of the latest call. Each test gets a new service, which Dispose shuts down. One test
 * disposes it early to check how an unreachable service is reported.
 */
using System;
using System.Configuration;
using System.Linq;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.AllaZo;
using Stubs.CardPayment;
using Xunit;

namespace Accounting.Tests.CardPayment
{
    // The proxies' address is one process-wide setting, which CardCoordinatorTests points at its own
    // stand-in: the two classes share a collection so they never run at the same time.
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CardPaymentTests : IDisposable
    {
        /// <summary>
        /// One service per test instance, because xUnit builds a new class instance for every test;
        /// its URLs are written into the settings before any request is made.
        /// </summary>
        readonly CardPaymentService m_service = new CardPaymentService();

        /// <summary>
        /// The settings object is found by type name inside the assembly that holds SPSConfig, and
        /// its static Default property is read with no instance or arguments.
        /// </summary>
        public CardPaymentTests()
        {
            // The proxies read their address from the part's application settings; point both at the stand-in.
            var settings = (ApplicationSettingsBase)typeof(SPSConfig).Assembly
                .GetType("Sage.DALRONO.RALNONO.AllaZo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            // These writes change process-wide settings, so they last beyond this instance until
            // the next test's constructor overwrites them.
            settings["Sage_DALRONO_RALNONO_AllaZo_TransactionProcessing_TRANSACTION_PROCESSING"] = m_service.ProcessingUrl;
            settings["Sage_DALRONO_RALNONO_AllaZo_TransactionReporting_VTERM_REPORTING"] = m_service.ReportingUrl;
        }

        /// <summary>
        /// Shuts down the service; it runs after each test, including the one that has already
        /// disposed it.
        /// </summary>
        public void Dispose() { m_service.Dispose(); }

        /// <summary>
        /// Builds a complete card request for the given amount and order number; amounts are
        /// strings, sent as given.
        /// </summary>
        static SPSTransactionData Card(string amount, string order)
        {
            return new SPSTransactionData
            {
                MerchantId = "M-100", MerchantKey = "KEY-100", Name = "Ann Lee", Address = "1 Main St", City = "Vancouver",
                Province = "BC", PostalCode = "V5K 0A1", Country = "Canada", Email = "ann@example.com",
                CreditCardNumber = "4111111111111111", ExpirationMM = "3", ExpirationYY = "27", CVV = "123",
                Amount = amount, OrderNumber = order
            };
        }

        /// <summary>
        /// Returns the most recent request the service recorded and first asserts that it used the
        /// expected method; it fails if nothing was sent.
        /// </summary>
        CardPaymentRequest LastRequest(string method)
        {
            var request = m_service.Requests.Last();
            Assert.Equal(method, request.Method);
            return request;
        }

        [Fact]
        public void AuthoriseSellVoidAndCredit()
        {
            var data = Card("125.50", "INV-1001");

            // With Approve still unset, the service declines, which shows in IsApproved and an
            // approval indicator of D.
            SPSResponse declined = new SPSAuthorize(data).DoTransaction();
            Assert.False(declined.IsApproved);
            Assert.Equal("D", declined.ApprovalIndicator);
            var sent = LastRequest("BANKCARD_AUTHONLY").Fields;
            Assert.Equal("125.50", sent["amount"]);
            Assert.Equal("INV-1001", sent["order_number"]);
            Assert.Equal("4111111111111111", sent["cardnumber"]);
            // The one-digit expiry month goes out zero-padded, followed by the two-digit year, in
            // the single card_exp_date field.
            Assert.Equal("0327", sent["card_exp_date"]);
            Assert.Equal("M-100", sent["merchant_id"]);

            // From here on every request is approved, so the later steps can chain on the
            // reference numbers the service hands back.
            m_service.Approve = true;
            SPSResponse auth = new SPSAuthorize(data).DoTransaction();
            Assert.True(auth.IsApproved);
            Assert.Equal(SPSRequest.AuthOrSale, auth.SPSRequest);
            Assert.False(string.IsNullOrEmpty(auth.RefNum));
            Assert.NotEqual(DateTime.MinValue, auth.ResponseTime);

            // Capturing an earlier authorisation needs its reference and auth code copied onto the
            // request data; both go out as reference and auth_code.
            data.RefNum = auth.RefNum;
            data.AuthCode = auth.AuthCode;
            SPSResponse captured = new SPSConvertAuthToSale(data).DoTransaction();
            Assert.True(captured.IsApproved);
            Assert.Equal(SPSRequest.ConvertAuthToSale, captured.SPSRequest);
            sent = LastRequest("BANKCARD_PRIOR_AUTH_SALE").Fields;
            Assert.Equal(auth.RefNum, sent["reference"]);
            Assert.Equal(auth.AuthCode, sent["auth_code"]);
            Assert.Equal("125.50", sent["amount"]);

            // A separate sale with its own data, so that voiding it leaves the captured
            // authorisation untouched for the credit below.
            var saleData = Card("40.00", "INV-1002");
            SPSResponse sale = new SPSSale(saleData).DoTransaction();
            Assert.True(sale.IsApproved);
            Assert.Equal("40.00", LastRequest("BANKCARD_SALE").Fields["amount"]);

            saleData.RefNum = sale.RefNum;
            // A void only needs the sale's reference, and it reports SPSRequest.Void.
            SPSResponse voided = new SPSVoid(saleData).DoTransaction();
            Assert.True(voided.IsApproved);
            Assert.Equal(SPSRequest.Void, voided.SPSRequest);
            Assert.Equal(sale.RefNum, LastRequest("BANKCARD_VOID").Fields["reference"]);

            // The credit points at the captured sale's reference rather than at the
            // authorisation's, and sends a partial amount of 25.00 out of 125.50.
            data.RefNum = captured.RefNum;
            data.Amount = "25.00";
            SPSResponse credit = new SPSCredit(data).DoTransaction();
            Assert.True(credit.IsApproved);
            Assert.Equal(SPSRequest.CREDIT, credit.SPSRequest);
            sent = LastRequest("BANKCARD_CREDIT").Fields;
            Assert.Equal(captured.RefNum, sent["reference"]);
            Assert.Equal("25.00", sent["amount"]);

            data.Amount = "5.00";
            // The same data, with a smaller amount, goes through the credit-or-refund request,
            // which has its own method name.
            SPSResponse refund = new SPSCreditOrRefund(data).DoTransaction();
            Assert.True(refund.IsApproved);
            Assert.Equal("5.00", LastRequest("BANKCARD_CREDIT_OR_REFUND").Fields["amount"]);
        }

        [Fact]
        public void ReadsTransactionDetailBack()
        {
            // Approval is turned on before the sale so that the detail read back shows an approved
            // sale, still in its batch and so voidable.
            m_service.Approve = true;
            SPSResponse sale = new SPSSale(Card("80.25", "INV-2001")).DoTransaction();

            // The reporting call takes the merchant id, key and reference directly rather than a
            // request data object, and parses the reply into typed fields.
            SPSResponse_ViewTransactionDetail detail = SPSReporting.Instance.ViewTransactionDetail("M-100", "KEY-100", sale.RefNum);
            Assert.True(detail.IsFound);
            Assert.True(detail.IsApproved);
            Assert.Equal("80.25", detail.TotalAmount);
            Assert.Equal("INV-2001", detail.OrderNumber);
            Assert.Equal("Ann Lee", detail.Name);
            Assert.Equal("0327", detail.ExpDate);
            Assert.Equal(sale.RefNum, detail.Reference);
            Assert.Equal(SPSTransactionType.SALE, detail.Transaction);
            Assert.Equal(SPSStatus.IN_BATCH, detail.Status);
            Assert.True(detail.IsFoundAndVoidable);
            var sent = LastRequest("VIEW_BANKCARD_TRANSACTION_DETAIL").Fields;
            Assert.Equal(sale.RefNum, sent["reference"]);
            Assert.Equal("KEY-100", sent["merchant_key"]);

            // A reference the service never issued comes back as not found, with no exception.
            Assert.False(SPSReporting.Instance.ViewTransactionDetail("M-100", "KEY-100", "999").IsFound);
        }

        [Fact]
        public void UnreachableServiceGivesConnectionError()
        {
            // Disposing the service first leaves nothing listening at the configured address, so
            // every call below fails to connect.
            m_service.Dispose();

            SPSResponse response = new SPSAuthorize(Card("10.00", "INV-3001")).DoTransaction();
            Assert.False(response.IsApproved);
            // A failed connection is reported in the response rather than thrown: the processing
            // side puts SPSConfig.CONNECTION_ERROR in AuthCode, and the reporting side puts it in
            // Code.
            Assert.Equal(SPSConfig.CONNECTION_ERROR, response.AuthCode);

            SPSResponse_ViewTransactionDetail detail = SPSReporting.Instance.ViewTransactionDetail("M-100", "KEY-100", "1");
            Assert.False(detail.IsFound);
            Assert.Equal(SPSConfig.CONNECTION_ERROR, detail.Code);
        }

        /// <summary>
        /// Rows: only status 1 with transaction 1 is voidable; status 0 is refundable but not
        /// creditable; transactions 4 and 5 allow nothing even at status 1; an unknown status with
        /// transaction 6 is still refundable.
        /// </summary>
        [Theory]
        // status code, transaction code, voidable, creditable, refundable
        [InlineData("1", "1", true, true, true)]
        [InlineData("2", "2", false, true, true)]
        [InlineData("0", "1", false, false, true)]
        [InlineData("1", "4", false, false, false)]
        [InlineData("1", "5", false, false, false)]
        [InlineData("x", "6", false, false, true)]
        public void DetailRulesFollowStatusAndTransaction(string status, string transaction, bool voidable, bool creditable, bool refundable)
        {
            // The rules are computed only from IsFound, StatusCode and TransactionCode, so no
            // service call is needed to check them.
            var detail = new SPSResponse_ViewTransactionDetail { IsFound = true, StatusCode = status, TransactionCode = transaction };
            Assert.Equal(voidable, detail.IsFoundAndVoidable);
            Assert.Equal(creditable, detail.IsFoundAndCreditable);
            Assert.Equal(refundable, detail.IsFoundAndRefundable);
        }
    }
}
