/*
 * Defines the shared flow for SPS transactions. DoTransaction wraps the subclass's
 * DoTransactionInternal so that callers always receive a response object instead of an exception.
 * Network failures are marked CONNECTION_ERROR and any other failure UNKNOWN_ERROR, with the
 * exception text kept in ExceptionDetail. Subclasses send the request and then use GetResponse to
 * map the first result row into an SPSResponse. They use WriteResultLogEntry to finish a log entry
 * begun before the call.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Text;

namespace Sage.DALRONO.RALNONO.AllaZo {

	/// <summary>
	/// Represents a Transaction that can be executed against SPS.
	/// </summary>
	public abstract class SPSTransaction {

		private SPSTransactionData m_data;

		/// <summary>
		/// The data is stored as given and is read by subclasses through TransData.
		/// </summary>
		public SPSTransaction(SPSTransactionData data) {
			m_data = data;
		}

		/// <summary>
		/// Accesses the Transaction data.
		/// </summary>
		protected SPSTransactionData TransData {
			get { return m_data; }
		}

		/// <summary>
		/// Performs the transaction request against SPS.
		/// </summary>
		public SPSResponse DoTransaction() {
			// The response is created before the try block so that the catch branches have an
			// object to fill when the subclass throws.
			SPSResponse response = new SPSResponse();

			try {
				response = this.DoTransactionInternal();
			} catch (WebException ex) {
				response.AuthCode = SPSConfig.CONNECTION_ERROR;
				// Message is cleared, so callers tell an error apart from a declined request by
				// the AuthCode value.
				response.Message = string.Empty;
				response.ExceptionDetail = ex.ToString();

				if (SPSConfig.LOGGING) {
					EventLog.WriteEntry("Simply", response.Message + Environment.NewLine + Environment.NewLine + response.ExceptionDetail, EventLogEntryType.Information);
				}
			} catch (Exception ex) {
				response.AuthCode = SPSConfig.UNKNOWN_ERROR;
				response.Message = string.Empty;
				response.ExceptionDetail = ex.ToString();

				if (SPSConfig.LOGGING) {
					EventLog.WriteEntry("Simply", response.Message + Environment.NewLine + Environment.NewLine + response.ExceptionDetail, EventLogEntryType.Error);
				}
			}

			return response;
		}

		/// <summary>
		/// Performs the transaction request against SPS.
		/// </summary>
		protected abstract SPSResponse DoTransactionInternal();

		/// <summary>
		/// Reads named columns from the first row of the first table. A missing table, row or
		/// column throws, and that exception reaches DoTransaction's handler.
		/// </summary>
		protected SPSResponse GetResponse(DataSet result) {
			DataRow row = result.Tables[0].Rows[0];
			SPSResponse response = new SPSResponse();

			response.ApprovalIndicator = row["APPROVAL_INDICATOR"].ToString();
			response.AuthCode = row["CODE"].ToString();
			response.Message = row["MESSAGE"].ToString();
			row["FRONT_END_INDICATOR"].ToString();
			response.CVVIndicator = row["CVV_INDICATOR"].ToString();
			response.AVSIndicator = row["AVS_INDICATOR"].ToString();
			row["RISK_INDICATOR"].ToString();
			response.RefNum = row["REFERENCE"].ToString();
			row["ORDER_NUMBER"].ToString();

			return response;
		}

		/// <summary>
		/// The builder must already hold the request text, and it must not be null. Subclasses call
		/// this only when logging is on.
		/// </summary>
		protected void WriteResultLogEntry(DataSet result, StringBuilder builder) {
			DataRow row = result.Tables[0].Rows[0];

			builder.Append("=== Result ===\r\n");
			builder.Append("Approval Indicator: " + row["APPROVAL_INDICATOR"].ToString() + "\r\n");
			builder.Append("Code: " + row["CODE"].ToString() + "\r\n");
			builder.Append("Message: " + row["MESSAGE"].ToString() + "\r\n");
			builder.Append("Front-End: " + row["FRONT_END_INDICATOR"].ToString() + "\r\n");
			builder.Append("CVV Indicator: " + row["CVV_INDICATOR"].ToString() + "\r\n");
			builder.Append("AVS Indicator: " + row["AVS_INDICATOR"].ToString() + "\r\n");
			builder.Append("RISK Indicator: " + row["RISK_INDICATOR"].ToString() + "\r\n");
			builder.Append("Reference: " + row["REFERENCE"].ToString() + "\r\n");
			builder.Append("Order Number: " + row["ORDER_NUMBER"].ToString() + "\r\n");

			// The whole request and result is written as a single entry under the "Simply" source.
			EventLog.WriteEntry("Simply", builder.ToString(), EventLogEntryType.Information);
		}

	}
}
