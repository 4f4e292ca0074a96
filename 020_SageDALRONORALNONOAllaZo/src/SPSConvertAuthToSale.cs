/*
 * Sends merchant credentials, reference number, auth code, amount and order number to the SPS
 * service in one call on a fresh client, then turns the returned DataSet into an SPSResponse
 * tagged PRIOR_AUTH_SALE. When logging is on, the request text is built before the call and
 * written together with the result only after the reply has been parsed.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.AllaZo.TransactionProcessing;

namespace Sage.DALRONO.RALNONO.AllaZo {

	/// <summary>
	/// Implements SPS BANKCARD_PRIOR_AUTH_SALE transaction: captures an earlier authorisation,
	/// named by its reference number and auth code, as a sale.
	/// </summary>
	public class SPSConvertAuthToSale : SPSTransaction {

		public SPSConvertAuthToSale(SPSTransactionData data) : base(data) {
		}

		protected override SPSResponse DoTransactionInternal() {
			StringBuilder builder = null;

			if (SPSConfig.LOGGING) {
				builder = new StringBuilder("=== Sent BANKCARD_PRIOR_AUTH_SALE request ===\r\n");
				builder.Append("Merchant ID: " + this.TransData.MerchantId + "\r\n");
				builder.Append("Merchant Key: [hidden]\r\n");
				builder.Append("Reference: " + this.TransData.RefNum + "\r\n");
				builder.Append("AuthCode: " + this.TransData.AuthCode + "\r\n");
				builder.Append("Amount: " + this.TransData.Amount + "\r\n");
				builder.Append("OrderNumber: " + this.TransData.OrderNumber + "\r\n");
				builder.Append("\r\n");
			}

			TRANSACTION_PROCESSING client = new TRANSACTION_PROCESSING();
			client.Timeout = SPSConfig.TIMEOUT;

			DataSet result = client.BANKCARD_PRIOR_AUTH_SALE(
				this.TransData.MerchantId,
				this.TransData.MerchantKey,
				this.TransData.RefNum,
				this.TransData.AuthCode,
				this.TransData.Amount,
				this.TransData.OrderNumber
			);

			SPSResponse response = this.GetResponse(result);
			// Stamped after the call returns, so it holds the local time the reply arrived, not
			// the time the request was sent.
			response.ResponseTime = DateTime.Now;
			response.SPSRequest = SPSRequest.PRIOR_AUTH_SALE;

			if (SPSConfig.LOGGING) {
				this.WriteResultLogEntry(result, builder);
			}

			return response;
		}

	}
}
