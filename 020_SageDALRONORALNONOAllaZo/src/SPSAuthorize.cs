/*
 * Runs a card authorization-only request against SPS and turns the result into an SPSResponse. The
 * base class DoTransaction calls DoTransactionInternal, which sends every field of the transaction
 * data to the web service client in a single call. The client returns a DataSet, which the shared
 * GetResponse helper converts. When SPSConfig.LOGGING is set, the request is described before the
 * call, the result is appended after it, and the combined text is written to the event log.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.AllaZo.TransactionProcessing;

namespace Sage.DALRONO.RALNONO.AllaZo {

	/// <summary>
	/// Implements SPS BANKCARD_AUTHONLY transaction
	/// </summary>
	public class SPSAuthorize : SPSTransaction {

		/// <summary>
		/// Creates a new Authorize transaction.
		/// </summary>
		public SPSAuthorize(SPSTransactionData data) : base(data) {
		}

		/// <summary>
		/// Performs the transaction request against SPS.
		/// </summary>
		protected override SPSResponse DoTransactionInternal() {

			// This stays null unless logging is on. Later code touches it only under the same
			// flag, so it is never used while null.
			StringBuilder builder = null;

			if (SPSConfig.LOGGING) {
				// The merchant key, card number and CVV are written as "[hidden]" so the log never
				// holds their values.
				builder = new StringBuilder("=== Sent BANKCARD_AUTHONLY request ===\r\n");
				builder.Append("Merchant ID: " + this.TransData.MerchantId + "\r\n");
				builder.Append("Merchant Key: [hidden]\r\n");
				builder.Append("Name: " + this.TransData.Name + "\r\n");
				builder.Append("Address: " + this.TransData.Address + "\r\n");
				builder.Append("City: " + this.TransData.City + "\r\n");
				builder.Append("Province: " + this.TransData.Province + "\r\n");
				builder.Append("PostalCode: " + this.TransData.PostalCode + "\r\n");
				builder.Append("Email: " + this.TransData.Email + "\r\n");
				builder.Append("CreditCardNumber: [hidden]\r\n");
				// The setters have already zero-padded each part, so month "7" and year "5" are
				// logged as "0705".
				builder.Append("Expiration: " + this.TransData.ExpirationMM + this.TransData.ExpirationYY + "\r\n");
				builder.Append("CVV: [hidden]\r\n");
				builder.Append("Amount: " + this.TransData.Amount + "\r\n");
				builder.Append("OrderNumber: " + this.TransData.OrderNumber + "\r\n");
				builder.Append("\r\n");
			}

			// A new client is created on each call, and its Timeout is given in milliseconds
			// (30000 by default).
			TRANSACTION_PROCESSING client = new TRANSACTION_PROCESSING();
			client.Timeout = SPSConfig.TIMEOUT;

			// Arguments are matched by position. Each empty string fills a slot in the service
			// signature that this request does not use.
			DataSet result = client.BANKCARD_AUTHONLY(
				this.TransData.MerchantId,
				this.TransData.MerchantKey,
				this.TransData.Name,
				this.TransData.Address,
				this.TransData.City,
				this.TransData.Province,
				this.TransData.PostalCode,
				this.TransData.Country,
				this.TransData.Email,
				this.TransData.CreditCardNumber,
				this.TransData.ExpirationMM + this.TransData.ExpirationYY,
				this.TransData.CVV,
				"",
				this.TransData.Amount,
				"",
				"",
				this.TransData.OrderNumber,
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				""
			);

			// GetResponse reads the first row of the first table. If that row is missing, the call
			// throws, and DoTransaction reports the failure as UNKNOWN_ERROR.
			SPSResponse response = this.GetResponse(result);
			response.ResponseTime = DateTime.Now;
			// The response is stamped with the local time and the request kind, so callers can
			// tell which operation produced it.
			response.SPSRequest = SPSRequest.AUTHONLY;

			if (SPSConfig.LOGGING) {
				this.WriteResultLogEntry(result, builder);
			}

			return response;
		}

	}
}
