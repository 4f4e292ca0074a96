/*
 * Holds the outcome of one SPS request. The transaction classes fill in the approval indicator,
 * codes and reference from the service result, or set an error code and exception text when the
 * call fails. IsApproved is derived from the approval indicator, and the debugger shows
 * DisplayString.
 */
using System;
using System.Diagnostics;

namespace Sage.DALRONO.RALNONO.AllaZo {

	/// <summary>
	/// Represents a response to a transaction request from SPS.
	/// </summary>
	[DebuggerDisplay("{DisplayString}")]
	public class SPSResponse {
		/// <summary>
		/// The fields are set only through the public setters. A response that was never filled
		/// keeps them at null or default values.
		/// </summary>
		private DateTime m_responseTime;
		private SPSRequest m_request;
		private string m_approvalIndicator;
		private string m_authCode;
		private string m_message;
		private string m_CVVIndicator;
		private string m_AVSIndicator;
		private string m_refNum;
		private string m_exceptionDetail;

		public SPSResponse() {
		}

		public DateTime ResponseTime {
			get { return m_responseTime; }
			set { m_responseTime = value; }
		}

		public SPSRequest SPSRequest {
			get { return m_request; }
			set { m_request = value; }
		}

		public bool IsApproved {
			// Only an exact, case-sensitive "A" counts as approved. A null indicator, which an
			// error response keeps, gives false.
			get { return m_approvalIndicator == "A"; }
		}

		public string ApprovalIndicator {
			get { return m_approvalIndicator; }
			set { m_approvalIndicator = value; }
		}

		public string AuthCode {
			get { return m_authCode; }
			set { m_authCode = value; }
		}

		public string Message {
			get { return m_message; }
			set { m_message = value; }
		}

		public string CVVIndicator {
			get { return m_CVVIndicator; }
			set { m_CVVIndicator = value; }
		}

		public string AVSIndicator {
			get { return m_AVSIndicator; }
			set { m_AVSIndicator = value; }
		}

		public string RefNum {
			get { return m_refNum; }
			set { m_refNum = value; }
		}

		public string ExceptionDetail {
			get { return m_exceptionDetail; }
			set { m_exceptionDetail = value; }
		}

		/// <summary>
		/// The DebuggerDisplay attribute on the class uses this property. Null parts appear as
		/// empty text in the string.
		/// </summary>
		private string DisplayString {
			get {
				return "Approval: " + ApprovalIndicator + "   Ref#: " + RefNum + "   Code: " + AuthCode + "   Msg: " + Message + "   CVV: " + CVVIndicator + "   AVS: " + AVSIndicator;
			}
		}
	}
}
