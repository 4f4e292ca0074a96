/*
 * Exposes each SPS web method as a typed C# method that packs its arguments into an object array,
 * sends them through SoapHttpClientProtocol.Invoke and casts the first returned value to a
 * DataSet. The transaction classes create a new instance for every request, set its Timeout and
 * call exactly one of these methods. Network failures and SOAP faults surface as exceptions from
 * Invoke, not as a DataSet.
 */
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Sage.DALRONO.RALNONO.AllaZo.TransactionProcessing {

	/// <summary>
	/// Client proxy of the SPS transaction processing web service (document/literal SOAP). The
	/// address is the application setting for this service. Each web method returns a DataSet
	/// whose first table holds one result row.
	/// </summary>
	[WebServiceBinding(Name = "TRANSACTION_PROCESSINGSoap", Namespace = TRANSACTION_PROCESSING.ServiceNamespace)]
	public class TRANSACTION_PROCESSING : SoapHttpClientProtocol {

		/// <summary>
		/// Used for the binding and for the SOAP action and element namespaces of every method, so
		/// it must match what the service declares; changing it changes every request.
		/// </summary>
		internal const string ServiceNamespace = "http://tempuri.org/";

		public TRANSACTION_PROCESSING() {
			// The setting is read on every construction, so a changed address takes effect from
			// the next transaction on.
			this.Url = global::Sage.DALRONO.RALNONO.AllaZo.Properties.Settings.Default.Sage_DALRONO_RALNONO_AllaZo_TransactionProcessing_TRANSACTION_PROCESSING;
		}

		[SoapDocumentMethod(ServiceNamespace + "BANKCARD_AUTHONLY", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public DataSet BANKCARD_AUTHONLY(string merchant_id, string merchant_key, string name, string address, string city, string state, string zip, string country, string email_addr,
			string cardnumber, string card_exp_date, string cvv, string field_13, string amount, string field_15, string field_16, string order_number,
			string field_18, string field_19, string field_20, string field_21, string field_22, string field_23, string field_24, string field_25) {
			// Invoke finds the method's SOAP description by this name string, so the string must
			// stay equal to the C# method name; the array must list the values in parameter order,
			// because each value is sent as the parameter in the same position.
			object[] results = this.Invoke("BANKCARD_AUTHONLY", new object[] {
				merchant_id, merchant_key, name, address, city, state, zip, country, email_addr,
				cardnumber, card_exp_date, cvv, field_13, amount, field_15, field_16, order_number,
				field_18, field_19, field_20, field_21, field_22, field_23, field_24, field_25 });
			// results[0] holds the web method's return value, deserialised as a DataSet.
			return (DataSet)results[0];
		}

		[SoapDocumentMethod(ServiceNamespace + "BANKCARD_SALE", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public DataSet BANKCARD_SALE(string merchant_id, string merchant_key, string name, string address, string city, string state, string zip, string country, string email_addr,
			string cardnumber, string card_exp_date, string cvv, string field_13, string amount, string field_15, string field_16, string order_number,
			string field_18, string field_19, string field_20, string field_21, string field_22, string field_23, string field_24, string field_25) {
			object[] results = this.Invoke("BANKCARD_SALE", new object[] {
				merchant_id, merchant_key, name, address, city, state, zip, country, email_addr,
				cardnumber, card_exp_date, cvv, field_13, amount, field_15, field_16, order_number,
				field_18, field_19, field_20, field_21, field_22, field_23, field_24, field_25 });
			return (DataSet)results[0];
		}

		[SoapDocumentMethod(ServiceNamespace + "BANKCARD_PRIOR_AUTH_SALE", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public DataSet BANKCARD_PRIOR_AUTH_SALE(string merchant_id, string merchant_key, string reference, string auth_code, string amount, string order_number) {
			// Only six values and no card data: the earlier authorisation is named by reference
			// and auth code alone.
			object[] results = this.Invoke("BANKCARD_PRIOR_AUTH_SALE", new object[] { merchant_id, merchant_key, reference, auth_code, amount, order_number });
			return (DataSet)results[0];
		}

		[SoapDocumentMethod(ServiceNamespace + "BANKCARD_VOID", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public DataSet BANKCARD_VOID(string merchant_id, string merchant_key, string reference) {
			object[] results = this.Invoke("BANKCARD_VOID", new object[] { merchant_id, merchant_key, reference });
			return (DataSet)results[0];
		}

		[SoapDocumentMethod(ServiceNamespace + "BANKCARD_CREDIT", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public DataSet BANKCARD_CREDIT(string merchant_id, string merchant_key, string reference, string amount) {
			object[] results = this.Invoke("BANKCARD_CREDIT", new object[] { merchant_id, merchant_key, reference, amount });
			return (DataSet)results[0];
		}

		[SoapDocumentMethod(ServiceNamespace + "BANKCARD_CREDIT_OR_REFUND", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public DataSet BANKCARD_CREDIT_OR_REFUND(string merchant_id, string merchant_key, string reference, string name, string address, string city, string state, string zip, string country, string email_addr,
			string cardnumber, string card_exp_date, string cvv, string amount, string order_number) {
			// Here reference comes third, ahead of the card and billing fields, whereas in
			// BANKCARD_SALE the name follows the merchant key directly.
			object[] results = this.Invoke("BANKCARD_CREDIT_OR_REFUND", new object[] {
				merchant_id, merchant_key, reference, name, address, city, state, zip, country, email_addr,
				cardnumber, card_exp_date, cvv, amount, order_number });
			return (DataSet)results[0];
		}
	}
}
