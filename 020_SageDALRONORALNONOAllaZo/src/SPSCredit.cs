/*
 * Sends a credit against the stored transaction named by the reference number: only merchant
 * credentials, reference and amount go to the service, with no card details. The reply DataSet
 * becomes an SPSResponse tagged CREDIT, and when logging is on the request text gathered
 * beforehand is written out with the result.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.AllaZo.TransactionProcessing;

namespace Sage.DALRONO.RALNONO.AllaZo {

	/// <summary>
	/// Implements SPS BANKCARD_CREDIT transaction: credits the amount back against the
	/// transaction named by the reference number.
	/// </summary>
	public class SPSCredit : SPSTransaction {

		public SPSCredit(SPSTransactionData data) : base(data) {
		}

		protected override SPSResponse DoTransactionInternal() {
			StringBuilder builder = null;

			if (SPSConfig.LOGGING) {
				builder = new StringBuilder("=== Sent BANKCARD_CREDIT request ===\r\n");
				builder.Append("Merchant ID: " + this.TransData.MerchantId + "\r\n");
				builder.Append("Merchant Key: [hidden]\r\n");
				builder.Append("Reference: " + this.TransData.RefNum + "\r\n");
				builder.Append("Amount: " + this.TransData.Amount + "\r\n");
				builder.Append("\r\n");
			}

			TRANSACTION_PROCESSING client = new TRANSACTION_PROCESSING();
			// The timeout is taken from SPSConfig on every new client; a call that runs past it
			// ends in an exception from the SOAP client instead of a response.
			client.Timeout = SPSConfig.TIMEOUT;

			DataSet result = client.BANKCARD_CREDIT(
				this.TransData.MerchantId,
				this.TransData.MerchantKey,
				this.TransData.RefNum,
				this.TransData.Amount
			);

			SPSResponse response = this.GetResponse(result);
			response.ResponseTime = DateTime.Now;
			response.SPSRequest = SPSRequest.CREDIT;

			if (SPSConfig.LOGGING) {
				this.WriteResultLogEntry(result, builder);
			}

			return response;
		}

	}
}
