/*
 * Sends one request that carries both the reference number and the full card and billing details,
 * so the service has what it needs for either outcome; the reply becomes an SPSResponse tagged
 * CREDIT_OR_REFUND. The log copy, built only when logging is on, masks the merchant key, card
 * number and CVV and leaves out the address fields.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.AllaZo.TransactionProcessing;

namespace Sage.DALRONO.RALNONO.AllaZo {

	/// <summary>
	/// Implements SPS BANKCARD_CREDIT_OR_REFUND transaction: a credit against the reference number
	/// when SPS still holds that transaction, otherwise a refund to the card given.
	/// </summary>
	public class SPSCreditOrRefund : SPSTransaction {

		public SPSCreditOrRefund(SPSTransactionData data) : base(data) {
		}

		protected override SPSResponse DoTransactionInternal() {
			StringBuilder builder = null;

			if (SPSConfig.LOGGING) {
				builder = new StringBuilder("=== Sent BANKCARD_CREDIT_OR_REFUND request ===\r\n");
				builder.Append("Merchant ID: " + this.TransData.MerchantId + "\r\n");
				builder.Append("Merchant Key: [hidden]\r\n");
				builder.Append("Reference: " + this.TransData.RefNum + "\r\n");
				builder.Append("Name: " + this.TransData.Name + "\r\n");
				builder.Append("CreditCardNumber: [hidden]\r\n");
				builder.Append("CVV: [hidden]\r\n");
				builder.Append("Amount: " + this.TransData.Amount + "\r\n");
				builder.Append("OrderNumber: " + this.TransData.OrderNumber + "\r\n");
				builder.Append("\r\n");
			}

			TRANSACTION_PROCESSING client = new TRANSACTION_PROCESSING();
			client.Timeout = SPSConfig.TIMEOUT;

			// Province and PostalCode fill the service's state and zip parameters. The expiry goes
			// as one string, month then year with no separator, because the parameter is a string;
			// a month of 05 and a year of 27 are sent as 0527.
			DataSet result = client.BANKCARD_CREDIT_OR_REFUND(
				this.TransData.MerchantId,
				this.TransData.MerchantKey,
				this.TransData.RefNum,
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
				this.TransData.Amount,
				this.TransData.OrderNumber
			);

			SPSResponse response = this.GetResponse(result);
			response.ResponseTime = DateTime.Now;
			response.SPSRequest = SPSRequest.CREDIT_OR_REFUND;

			if (SPSConfig.LOGGING) {
				this.WriteResultLogEntry(result, builder);
			}

			return response;
		}

	}
}
