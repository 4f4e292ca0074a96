/*
 * Cancels an SPS transaction by its reference number: only the merchant credentials and the
 * reference are sent, with no amount. The reply DataSet becomes an SPSResponse tagged VOID, and
 * the request and result are logged when logging is on.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.AllaZo.TransactionProcessing;

namespace Sage.DALRONO.RALNONO.AllaZo {

	/// <summary>
	/// Implements SPS BANKCARD_VOID transaction: cancels the transaction named by the reference
	/// number while it is still in the open batch.
	/// </summary>
	public class SPSVoid : SPSTransaction {

		public SPSVoid(SPSTransactionData data) : base(data) {
		}

		protected override SPSResponse DoTransactionInternal() {
			StringBuilder builder = null;

			if (SPSConfig.LOGGING) {
				builder = new StringBuilder("=== Sent BANKCARD_VOID request ===\r\n");
				builder.Append("Merchant ID: " + this.TransData.MerchantId + "\r\n");
				builder.Append("Merchant Key: [hidden]\r\n");
				builder.Append("Reference: " + this.TransData.RefNum + "\r\n");
				builder.Append("\r\n");
			}

			TRANSACTION_PROCESSING client = new TRANSACTION_PROCESSING();
			client.Timeout = SPSConfig.TIMEOUT;

			DataSet result = client.BANKCARD_VOID(
				this.TransData.MerchantId,
				this.TransData.MerchantKey,
				this.TransData.RefNum
			);

			// GetResponse and, later, WriteResultLogEntry both read this same DataSet: the first
			// to build the response and the second for the log.
			SPSResponse response = this.GetResponse(result);
			response.ResponseTime = DateTime.Now;
			response.SPSRequest = SPSRequest.VOID;

			if (SPSConfig.LOGGING) {
				this.WriteResultLogEntry(result, builder);
			}

			return response;
		}

	}
}
