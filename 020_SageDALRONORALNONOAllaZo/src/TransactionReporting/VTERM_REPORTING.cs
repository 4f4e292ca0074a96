using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Sage.DALRONO.RALNONO.AllaZo.TransactionReporting {

	/// <summary>
	/// Client proxy of the SPS reporting web service (document/literal SOAP). The address is the
	/// application setting for this service.
	/// </summary>
	[WebServiceBinding(Name = "VTERM_REPORTINGSoap", Namespace = VTERM_REPORTING.ServiceNamespace)]
	public class VTERM_REPORTING : SoapHttpClientProtocol {

		internal const string ServiceNamespace = "http://tempuri.org/";

		public VTERM_REPORTING() {
			this.Url = global::Sage.DALRONO.RALNONO.AllaZo.Properties.Settings.Default.Sage_DALRONO_RALNONO_AllaZo_TransactionReporting_VTERM_REPORTING;
		}

		/// <summary>
		/// The first table holds the transaction's row, or no row when the reference is unknown.
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "VIEW_BANKCARD_TRANSACTION_DETAIL", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public DataSet VIEW_BANKCARD_TRANSACTION_DETAIL(string merchant_id, string merchant_key, string reference) {
			object[] results = this.Invoke("VIEW_BANKCARD_TRANSACTION_DETAIL", new object[] { merchant_id, merchant_key, reference });
			return (DataSet)results[0];
		}
	}
}
