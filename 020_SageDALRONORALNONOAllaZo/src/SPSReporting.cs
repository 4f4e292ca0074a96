/*
 * Fetches the detail of one bankcard transaction from a reporting web service and turns it into a
 * typed result. SPSReporting.ViewTransactionDetail can build a log header, then calls
 * VTERM_REPORTING with the configured timeout. It maps the first row of the first returned table
 * through GetResponse_ViewTransactionDetail, then appends that row to the log and writes it to the
 * event log. SPSResponse_ViewTransactionDetail keeps the service's values mostly as strings and
 * turns the numeric status and transaction codes into enums on each read. Those enums drive the
 * voidable, creditable and refundable checks. Caught exceptions are recorded on the response as
 * Code and ExceptionDetail instead of being thrown to the caller.
 */
using System;
using System.Text;
using System.Net;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.AllaZo.TransactionReporting;

namespace Sage.DALRONO.RALNONO.AllaZo
{
	/// <summary>
	/// The debugger shows the private DisplayString property, which reads every mapped field and
	/// the two derived enums.
	/// </summary>
	[DebuggerDisplay("{DisplayString}")]
	public class SPSResponse_ViewTransactionDetail
	{
		/// <summary>
		/// Stays false until GetResponse_ViewTransactionDetail finds at least one row, so a default
		/// instance means "not found".
		/// </summary>
		private bool m_isFound;

		private DateTime m_date;
		private string m_name;
		private string m_address;
		private string m_city;
		private string m_state;
		private string m_postalCode;
		private string m_country;
		private string m_email;
		private string m_cardNumber;
		private string m_expDate;
		private bool m_approved;
		private string m_message;
		private string m_code;
		private string m_orderNumber;
		private string m_avsCode;
		/// <summary>
		/// Raw status text from the service, parsed on each read of Status.
		/// </summary>
		private string m_statusCode;
		/// <summary>
		/// Raw transaction text, parsed on each read of Transaction.
		/// </summary>
		private string m_transactionCode;
		private string m_totalAmount;
		private DateTime m_settleDate;
		private string m_cardType;
		private string m_reference;
		private string m_cvvCode;
		private string m_batchReference;
		private string m_customerNumber;
		private string m_exceptionDetail;

		public SPSResponse_ViewTransactionDetail()
		{
			m_isFound = false;
		}

		public bool IsFound
		{
			get { return m_isFound; }
			set { m_isFound = value; }
		}

		/// <summary>
		/// Requires status code 1 (IN_BATCH) and transaction code 1, 2, 3 or 6. For example, a sale
		/// with status "1" is voidable, while the same sale with status "2" (SETTLED) is not,
		/// though it is still creditable. A VOID (code 4) or any unparsable code is never voidable.
		/// </summary>
		public bool IsFoundAndVoidable
		{
			get
			{
				return (this.IsFound && (this.Status == SPSStatus.IN_BATCH) &&
					(this.Transaction == SPSTransactionType.SALE || this.Transaction == SPSTransactionType.AUTH_ONLY || this.Transaction == SPSTransactionType.PRIOR_AUTH || this.Transaction == SPSTransactionType.CREDIT));
			}
		}

		/// <summary>
		/// Accepts statuses IN_BATCH, SETTLED or EXPIRED (codes 1 to 3) with the same four
		/// transaction types. Status 0 (error/voided/declined) and unparsable status text give
		/// false.
		/// </summary>
		public bool IsFoundAndCreditable
		{
			get
			{
				return (this.IsFound && (this.Status == SPSStatus.IN_BATCH || this.Status == SPSStatus.SETTLED || this.Status == SPSStatus.EXPIRED) && (
						this.Transaction == SPSTransactionType.SALE || this.Transaction == SPSTransactionType.AUTH_ONLY || this.Transaction == SPSTransactionType.PRIOR_AUTH || this.Transaction == SPSTransactionType.CREDIT));
			}
		}

		/// <summary>
		/// Checks only IsFound and the transaction type; unlike the two checks above, the status
		/// plays no part.
		/// </summary>
		public bool IsFoundAndRefundable
		{
			get
			{
				return (this.IsFound && (
					this.Transaction == SPSTransactionType.SALE || this.Transaction == SPSTransactionType.AUTH_ONLY || this.Transaction == SPSTransactionType.PRIOR_AUTH || this.Transaction == SPSTransactionType.CREDIT));
			}
		}

		public DateTime Date { get { return m_date; } set { m_date = value; } }

		public string Name { get { return m_name; } set { m_name = value; } }

		public string Address { get { return m_address; } set { m_address = value; } }

		public string City { get { return m_city; } set { m_city = value; } }

		public string State { get { return m_state; } set { m_state = value; } }

		public string PostalCode { get { return m_postalCode; } set { m_postalCode = value; } }

		public string Country { get { return m_country; } set { m_country = value; } }

		public string Email { get { return m_email; } set { m_email = value; } }

		public string CardNumber { get { return m_cardNumber; } set { m_cardNumber = value; } }

		public string ExpDate { get { return m_expDate; } set { m_expDate = value; } }

		public bool IsApproved { get { return m_approved; } set { m_approved = value; } }

		public string Message { get { return m_message; } set { m_message = value; } }

		public string Code { get { return m_code; } set { m_code = value; } }

		public string OrderNumber { get { return m_orderNumber; } set { m_orderNumber = value; } }

		public string AVSCode { get { return m_avsCode; } set { m_avsCode = value; } }

		/// <summary>
		/// int.TryParse with default styles accepts surrounding whitespace and a sign, so " 1 "
		/// gives IN_BATCH. Null, empty or non-numeric text gives UNKNOWN, as does any number
		/// outside 0 to 3, such as "5".
		/// </summary>
		public SPSStatus Status
		{
			get
			{
				int statusCode;
				if (!int.TryParse(m_statusCode, out statusCode))
					return SPSStatus.UNKNOWN;

				switch (statusCode)
				{
					case 0:
						return SPSStatus.ERROR_VOIDED_DECLINED;
					case 1:
						return SPSStatus.IN_BATCH;
					case 2:
						return SPSStatus.SETTLED;
					case 3:
						return SPSStatus.EXPIRED;
					default:
						return SPSStatus.UNKNOWN;
				}
			}
		}

		public string StatusCode { get { return m_statusCode; } set { m_statusCode = value; } }

		/// <summary>
		/// Code 5 has no case and maps to UNKNOWN, like unparsable text. Code "4" maps to VOID,
		/// which none of the IsFound checks accept.
		/// </summary>
		public SPSTransactionType Transaction
		{
			get
			{
				int transCode;
				if (!int.TryParse(m_transactionCode, out transCode))
					return SPSTransactionType.UNKNOWN;

				switch (transCode)
				{
					case 1:
						return SPSTransactionType.SALE;
					case 2:
						return SPSTransactionType.AUTH_ONLY;
					case 3:
						return SPSTransactionType.PRIOR_AUTH;
					case 4:
						return SPSTransactionType.VOID;
					case 6:
						return SPSTransactionType.CREDIT;
					default:
						return SPSTransactionType.UNKNOWN;
				}
			}
		}

		public string TransactionCode { get { return m_transactionCode; } set { m_transactionCode = value; } }

		public string TotalAmount { get { return m_totalAmount; } set { m_totalAmount = value; } }

		public DateTime SettleDate { get { return m_settleDate; } set { m_settleDate = value; } }

		public string CardType { get { return m_cardType; } set { m_cardType = value; } }

		public string Reference { get { return m_reference; } set { m_reference = value; } }

		public string CVVCode { get { return m_cvvCode; } set { m_cvvCode = value; } }

		public string BatchReference { get { return m_batchReference; } set { m_batchReference = value; } }

		public string CustomerNumber { get { return m_customerNumber; } set { m_customerNumber = value; } }

		public string ExceptionDetail { get { return m_exceptionDetail; } set { m_exceptionDetail = value; } }

		/// <summary>
		/// Date and SettleDate use DateTime's default formatting, so a row without a settle date
		/// shows DateTime.MinValue here.
		/// </summary>
		private string DisplayString
		{
			get
			{
				string output = (this.IsApproved ? "Yes" : "No");
				return "Date: " + this.Date + "   Approved: " + output + "   Name: " + Name + "   Order#: " + OrderNumber + "   Amount: " + TotalAmount + "   Card#: " + CardNumber + "   CardType: " + CardType + "   Exp: " + ExpDate +
					"   Ref#: " + Reference + "   Code: " + Code + "   Msg: " + Message + "   Status: " + Status + "   Trans: " + this.Transaction + "   SettleDate: " + this.SettleDate + "   BatchRef: " + this.BatchReference;
			}
		}
	}

	/// <summary>
	/// Keeps a single instance, created on the first read of Instance and returned on every later
	/// read.
	/// </summary>
	public class SPSReporting
	{
		static SPSReporting m_instance;

		public static SPSReporting Instance
		{
			get
			{
				if (m_instance == null)
					m_instance = new SPSReporting();

				return m_instance;
			}
		}

		// ============================================================
		//  VIEW_BANKCARD_TRANSACTION_DETAIL
		// ============================================================
		public SPSResponse_ViewTransactionDetail ViewTransactionDetail(string merchantId, string merchantKey, string refNum)
		{
			// Created before the try so that both catch blocks have an object to fill in. On
			// success it is replaced by the object that the mapping returns.
			var response = new SPSResponse_ViewTransactionDetail();

			try
			{
				// The log builder exists only when LOGGING is on. The result log call below checks
				// the same flag, so it only runs when a builder was created.
				StringBuilder log = null;
				if (SPSConfig.LOGGING)
				{
					log = new StringBuilder("=== Sent VIEW_BANKCARD_TRANSACTION_DETAIL request ===\r\n");
					log.Append("Merchant ID: " + merchantId + "\r\n");
					// Only whether a key was given is logged: a non-empty key shows as asterisks
					// and a missing key as an empty value.
					log.Append("Merchant Key: " + (string.IsNullOrEmpty(merchantKey) ? string.Empty : "********") + "\r\n");
					log.Append("Reference: " + refNum + "\r\n");
					log.Append("\r\n");
				}

				Sage.DALRONO.RALNONO.AllaZo.TransactionReporting.VTERM_REPORTING transactionReporting = new VTERM_REPORTING();
				transactionReporting.Timeout = SPSConfig.TIMEOUT;

				DataSet result = transactionReporting.VIEW_BANKCARD_TRANSACTION_DETAIL(merchantId, merchantKey, refNum);
				// The mapping builds a new response, so any state on the object created above is
				// dropped here.
				response = this.GetResponse_ViewTransactionDetail(result);

				if (SPSConfig.LOGGING)
					this.WriteResultLogEntry_ViewTransactionDetail(result, log);
			}
			catch (WebException e)
			{
				// Network failures become CONNECTION_ERROR and are logged at Information level;
				// other exceptions become UNKNOWN_ERROR at Error level. If the failure happens
				// after mapping, these values overwrite Code and Message on the mapped response
				// while IsFound keeps its mapped value.
				response.Code = "CONNECTION_ERROR";
				response.Message = string.Empty;
				response.ExceptionDetail = e.ToString();
				if (SPSConfig.LOGGING)
				{
					EventLog.WriteEntry("Simply", response.Code + System.Environment.NewLine + System.Environment.NewLine + response.ExceptionDetail, EventLogEntryType.Information);
				}
			}
			catch (Exception e)
			{
				response.Code = "UNKNOWN_ERROR";
				response.Message = string.Empty;
				response.ExceptionDetail = e.ToString();
				if (SPSConfig.LOGGING)
				{
					EventLog.WriteEntry("Simply", response.Code + System.Environment.NewLine + System.Environment.NewLine + response.ExceptionDetail, EventLogEntryType.Error);
				}
			}

			return response;
		}

		/// <summary>
		/// Reads only the first row of the first table. If that table has no rows, the result has
		/// IsFound false and every other field at its default.
		/// </summary>
		private SPSResponse_ViewTransactionDetail GetResponse_ViewTransactionDetail(DataSet result)
		{
			SPSResponse_ViewTransactionDetail response = new SPSResponse_ViewTransactionDetail();

			// A DataSet with no tables makes the Tables[0] lookup throw. The caller then catches
			// that as UNKNOWN_ERROR.
			if (result.Tables[0].Rows.Count > 0)
			{
				response.IsFound = true;
				DataRow row = result.Tables[0].Rows[0];
				// Direct casts require "date" and "approved" to hold non-null typed values, and a
				// null "settle_date" is left at its default. Other columns go through ToString, so a
				// DBNull there becomes an empty string.
				response.Date = (DateTime)row["date"];
				response.Name = row["name"].ToString();
				response.Address = row["address"].ToString();
				response.City = row["city"].ToString();
				response.State = row["state"].ToString();
				response.PostalCode = row["zip"].ToString();
				response.Country = row["country"].ToString();
				response.Email = row["email_addr"].ToString();
				response.CardNumber = row["cardnumber"].ToString();
				response.ExpDate = row["card_exp_date"].ToString();
				response.IsApproved = (bool)row["approved"];
				response.Message = row["message"].ToString();
				response.Code = row["code"].ToString();
				response.OrderNumber = row["order_number"].ToString();
				response.AVSCode = row["avs_code"].ToString();
				response.StatusCode = row["status_code"].ToString();
				response.TransactionCode = row["transaction_code"].ToString();
				response.TotalAmount = row["total_amount"].ToString();
				// Only settle_date is checked for null before its cast.
				if (!row.IsNull("settle_date"))
					response.SettleDate = (DateTime)row["settle_date"];
				response.CardType = row["card_type"].ToString();
				response.Reference = row["reference"].ToString();
				response.CVVCode = row["cvv_code"].ToString();
				response.BatchReference = row["batch_reference"].ToString();
				response.CustomerNumber = row["customer_number"].ToString();

				return response;
			}

			return response;
		}

		/// <summary>
		/// Appends the raw column values of the first row in the same order as the mapping, then
		/// writes the whole builder as one event log entry under the source "Simply". It needs a
		/// non-null builder and at least one row in the first table.
		/// </summary>
		protected void WriteResultLogEntry_ViewTransactionDetail(DataSet result, StringBuilder builder)
		{
			DataRow row = result.Tables[0].Rows[0];
			builder.Append("=== Reporting Result ===\r\n");
			builder.Append("Date: " + row["date"].ToString() + "\r\n");
			builder.Append("Name: " + row["name"].ToString() + "\r\n");
			builder.Append("Address: " + row["address"].ToString() + "\r\n");
			builder.Append("City: " + row["city"].ToString() + "\r\n");
			builder.Append("State: " + row["state"].ToString() + "\r\n");
			builder.Append("PostalCode: " + row["zip"].ToString() + "\r\n");
			builder.Append("Country: " + row["country"].ToString() + "\r\n");
			builder.Append("Email: " + row["email_addr"].ToString() + "\r\n");
			builder.Append("CardNumber: " + row["cardnumber"].ToString() + "\r\n");
			builder.Append("ExpDate: " + row["card_exp_date"].ToString() + "\r\n");
			builder.Append("IsApproved: " + row["approved"].ToString() + "\r\n");
			builder.Append("Message: " + row["message"].ToString() + "\r\n");
			builder.Append("Code: " + row["code"].ToString() + "\r\n");
			builder.Append("OrderNumber: " + row["order_number"].ToString() + "\r\n");
			builder.Append("AVSCode: " + row["avs_code"].ToString() + "\r\n");
			builder.Append("StatusCode: " + row["status_code"].ToString() + "\r\n");
			builder.Append("TransactionCode: " + row["transaction_code"].ToString() + "\r\n");
			builder.Append("TotalAmount: " + row["total_amount"].ToString() + "\r\n");
			// ToString on a DBNull gives an empty string, so a missing settle date is logged
			// blank.
			builder.Append("SettleDate: " + row["settle_date"].ToString() + "\r\n");
			builder.Append("CardType: " + row["card_type"].ToString() + "\r\n");
			builder.Append("Reference: " + row["reference"].ToString() + "\r\n");
			builder.Append("CVVCode: " + row["cvv_code"].ToString() + "\r\n");
			builder.Append("BatchReference: " + row["batch_reference"].ToString() + "\r\n");
			builder.Append("CustomerNumber: " + row["customer_number"].ToString() + "\r\n");

			EventLog.WriteEntry("Simply", builder.ToString(), EventLogEntryType.Information);
		}
	}
}
