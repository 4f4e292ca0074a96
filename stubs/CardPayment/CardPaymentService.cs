// Stand-in for the card-payment gateway's SOAP web services (transaction processing and
// reporting), which live outside the project. It listens on 127.0.0.1 only, answers the web
// methods part 020's proxies call with the DataSet shape the client parses, keeps the
// transactions it was sent in memory, and declines every transaction unless the caller sets
// Approve. No card is ever charged.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace Stubs.CardPayment {

	/// <summary>One web-method call as the stand-in received it.</summary>
	public class CardPaymentRequest {
		public string Method;
		public Dictionary<string, string> Fields = new Dictionary<string, string>();
	}

	public sealed class CardPaymentService : IDisposable {

		const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
		const string ServiceNs = "http://tempuri.org/";

		class Transaction {
			public string MerchantId, MerchantKey, Reference, AuthCode, Amount, OrderNumber, CardNumber, ExpDate;
			public string Name, Address, City, State, Zip, Country, Email;
			public int TransactionCode, StatusCode;
			public bool Approved;
			public string Message;
			public DateTime Date;
		}

		readonly HttpListener m_listener = new HttpListener();
		readonly Thread m_thread;
		readonly object m_lock = new object();
		readonly List<CardPaymentRequest> m_requests = new List<CardPaymentRequest>();
		readonly Dictionary<string, Transaction> m_transactions = new Dictionary<string, Transaction>();
		int m_nextReference = 4000001;

		/// <summary>Declines everything while false (the default).</summary>
		public volatile bool Approve;

		public string BaseUrl { get; private set; }
		public string ProcessingUrl { get { return BaseUrl + "web_services/vterm_extensions/transaction_processing.asmx"; } }
		public string ReportingUrl { get { return BaseUrl + "web_services/vterm_extensions/reporting.asmx"; } }

		public CardPaymentService() {
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			BaseUrl = "http://127.0.0.1:" + port + "/";
			m_listener.Prefixes.Add(BaseUrl);
			m_listener.Start();
			m_thread = new Thread(Serve) { IsBackground = true };
			m_thread.Start();
		}

		/// <summary>The calls received so far, oldest first.</summary>
		public CardPaymentRequest[] Requests {
			get { lock (m_lock) return m_requests.ToArray(); }
		}

		public void Dispose() {
			m_listener.Close();
			m_thread.Join(5000);
		}

		void Serve() {
			while (true) {
				HttpListenerContext context;
				try {
					context = m_listener.GetContext();
				} catch (Exception) {
					return; // listener closed
				}
				try {
					Handle(context);
				} catch (Exception ex) {
					WriteFault(context, ex.Message);
				}
			}
		}

		void Handle(HttpListenerContext context) {
			XmlDocument doc = new XmlDocument();
			// An ASMX service answers a GET for its WSDL with the service description, but here
			// every request, GET included, has its body loaded as XML, so one without a SOAP body
			// fails in Load and Serve answers it through WriteFault with a 500 fault.
			doc.Load(context.Request.InputStream);
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("s", SoapNs);
			// The web method is taken from the first element under the SOAP Body and the
			// SOAPAction header is never read, whereas an ASMX service by default dispatches on
			// SOAPAction.
			XmlElement call = (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Body/*", ns);

			CardPaymentRequest request = new CardPaymentRequest { Method = call.LocalName };
			foreach (XmlNode field in call.ChildNodes) {
				if (field is XmlElement)
					request.Fields[field.LocalName] = field.InnerText;
			}

			DataSet result;
			lock (m_lock) {
				m_requests.Add(request);
				result = request.Method == "VIEW_BANKCARD_TRANSACTION_DETAIL" ? ViewDetail(request.Fields) : Process(request.Method, request.Fields);
			}
			WriteResult(context, request.Method, result);
		}

		static string Field(Dictionary<string, string> fields, string name) {
			string value;
			return fields.TryGetValue(name, out value) ? value : string.Empty;
		}

		/// <summary>Runs one card transaction and answers with its one result row.</summary>
		DataSet Process(string method, Dictionary<string, string> fields) {
			int code;
			switch (method) {
				case "BANKCARD_SALE": code = 1; break;
				case "BANKCARD_AUTHONLY": code = 2; break;
				case "BANKCARD_PRIOR_AUTH_SALE": code = 3; break;
				case "BANKCARD_VOID": code = 4; break;
				case "BANKCARD_CREDIT":
				case "BANKCARD_CREDIT_OR_REFUND": code = 6; break;
				default: throw new InvalidOperationException("Unknown web method " + method);
			}

			Transaction tx = new Transaction {
				MerchantId = Field(fields, "merchant_id"), MerchantKey = Field(fields, "merchant_key"),
				Reference = (m_nextReference++).ToString(), Date = DateTime.Now, TransactionCode = code,
				Amount = Field(fields, "amount"), OrderNumber = Field(fields, "order_number"),
				Name = Field(fields, "name"), Address = Field(fields, "address"), City = Field(fields, "city"),
				State = Field(fields, "state"), Zip = Field(fields, "zip"), Country = Field(fields, "country"),
				Email = Field(fields, "email_addr"), CardNumber = Field(fields, "cardnumber"), ExpDate = Field(fields, "card_exp_date")
			};

			// Void, credit and capture act on an earlier transaction of the same merchant and take
			// its card details; a credit-or-refund without one refunds the card it was given.
			Transaction original = null;
			string reference = Field(fields, "reference");
			if (reference.Length > 0) {
				m_transactions.TryGetValue(reference, out original);
				if (original != null && original.MerchantId != tx.MerchantId)
					original = null;
			}
			if (original != null) {
				tx.Name = original.Name; tx.Address = original.Address; tx.City = original.City; tx.State = original.State;
				tx.Zip = original.Zip; tx.Country = original.Country; tx.Email = original.Email;
				tx.CardNumber = original.CardNumber; tx.ExpDate = original.ExpDate;
				if (tx.Amount.Length == 0) tx.Amount = original.Amount;
				if (tx.OrderNumber.Length == 0) tx.OrderNumber = original.OrderNumber;
			}

			bool needsOriginal = code == 3 || code == 4 || method == "BANKCARD_CREDIT";
			if (!Approve) {
				tx.Message = "DECLINED";
			} else if (needsOriginal && (original == null || !original.Approved)) {
				tx.Message = "REFERENCE NOT FOUND";
			} else if (code == 4 && original.StatusCode != 1) {
				tx.Message = "TRANSACTION NOT VOIDABLE";
			} else {
				tx.Approved = true;
				tx.Message = "APPROVED";
				tx.AuthCode = (100000 + m_transactions.Count).ToString();
			}
			tx.StatusCode = tx.Approved ? 1 : 0;
			if (tx.Approved && code == 4)
				original.StatusCode = 0; // voided
			m_transactions[tx.Reference] = tx;

			DataTable table = new DataTable("Table1");
			foreach (string column in new[] { "APPROVAL_INDICATOR", "CODE", "MESSAGE", "FRONT_END_INDICATOR", "CVV_INDICATOR", "AVS_INDICATOR", "RISK_INDICATOR", "REFERENCE", "ORDER_NUMBER" })
				table.Columns.Add(column, typeof(string));
			table.Rows.Add(tx.Approved ? "A" : "D", tx.AuthCode ?? string.Empty, tx.Message, string.Empty, string.Empty, string.Empty, string.Empty, tx.Reference, tx.OrderNumber);
			return Wrap(table);
		}

		/// <summary>Answers one row for a known reference of the merchant, else an empty table.</summary>
		DataSet ViewDetail(Dictionary<string, string> fields) {
			DataTable table = new DataTable("Table1");
			table.Columns.Add("date", typeof(DateTime));
			foreach (string column in new[] { "name", "address", "city", "state", "zip", "country", "email_addr", "cardnumber", "card_exp_date" })
				table.Columns.Add(column, typeof(string));
			table.Columns.Add("approved", typeof(bool));
			foreach (string column in new[] { "message", "code", "order_number", "avs_code", "status_code", "transaction_code", "total_amount" })
				table.Columns.Add(column, typeof(string));
			table.Columns.Add("settle_date", typeof(DateTime));
			foreach (string column in new[] { "card_type", "reference", "cvv_code", "batch_reference", "customer_number" })
				table.Columns.Add(column, typeof(string));

			Transaction tx;
			if (m_transactions.TryGetValue(Field(fields, "reference"), out tx) && tx.MerchantId == Field(fields, "merchant_id") && tx.MerchantKey == Field(fields, "merchant_key")) {
				// Only the last four digits of the card leave the gateway.
				string card = tx.CardNumber.Length > 4 ? tx.CardNumber.Substring(tx.CardNumber.Length - 4) : tx.CardNumber;
				table.Rows.Add(tx.Date, tx.Name, tx.Address, tx.City, tx.State, tx.Zip, tx.Country, tx.Email, card, tx.ExpDate,
					tx.Approved, tx.Message, tx.AuthCode ?? string.Empty, tx.OrderNumber, string.Empty, tx.StatusCode.ToString(), tx.TransactionCode.ToString(), tx.Amount,
					tx.Date, string.Empty, tx.Reference, string.Empty, string.Empty, string.Empty);
			}
			return Wrap(table);
		}

		static DataSet Wrap(DataTable table) {
			DataSet set = new DataSet("NewDataSet");
			set.Tables.Add(table);
			return set;
		}

		static void WriteResult(HttpListenerContext context, string method, DataSet result) {
			MemoryStream body = new MemoryStream();
			using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) })) {
				writer.WriteStartElement("soap", "Envelope", SoapNs);
				writer.WriteStartElement("Body", SoapNs);
				writer.WriteStartElement(method + "Response", ServiceNs);
				writer.WriteStartElement(method + "Result", ServiceNs);
				result.WriteXmlSchema(writer);
				result.WriteXml(writer, XmlWriteMode.DiffGram);
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			Send(context, 200, body.ToArray());
		}

		static void WriteFault(HttpListenerContext context, string message) {
			string fault = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body><soap:Fault>" +
				"<faultcode>soap:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
			try {
				Send(context, 500, Encoding.UTF8.GetBytes(fault));
			} catch (Exception) {
			}
		}

		static void Send(HttpListenerContext context, int status, byte[] body) {
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
