/*
 * Reverses a stored card transaction through the SPS service. On init it asks the reporting
 * service for the original's details inside the processing dialog, then either pre-fills the model
 * from that response or clears the expiry and CVV fields. The Authorize button runs a void, a
 * credit, or a credit-or-refund, depending on what the lookup found. On approval it writes the
 * response time, a label in place of the auth code, and the reference number into the stored
 * record. The record's amount is always saved as negative here.
 */
using System;
using System.Text;
using Sage.DALRONO.RALNONO.AllaZo;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.Simply.WebService;
using Simply.Domain.Utility;
using System.ComponentModel;

namespace Simply.Domain.AllaZo
{
	public class SPSModeReverse : SPSMode
	{
		/// <summary>
		/// Holds the empty response created in the constructor until a lookup succeeds; if the
		/// lookup is skipped or fails, the void and credit choices are made from that empty
		/// response.
		/// </summary>
		private SPSResponse_ViewTransactionDetail m_transactionDetailRespone;

		public SPSModeReverse(SPSCreditCardInfoModel infoModel, ISPSProcessing processingDialog, SPSPrimaryKey key)
			: base(infoModel, processingDialog)
		{
			// Set here because reversal updates an existing record instead of adding one.
			this.SPSPrimaryKey             = key;
			m_transactionDetailRespone     = new SPSResponse_ViewTransactionDetail();
			infoModel.IsLookUpMode         = false;
			infoModel.IsReverseMode        = true;
			infoModel.DisableAuthCodeField = false;
		}

		public override void InitInfoModel(SPSData data)
		{
			base.InitInfoModel(data);
			// InitInfoModelForReverse reads the response this call stores, so it relies on the
			// lookup having finished first.
			ViewTransactionDetail(); // m_transactionDetailRespone is a result
			InitInfoModelForReverse();   
		}

		public override void OnOkButtonClicked()
		{
			// OK saves the current model to the existing record without contacting the service.
			UpdateSPSCreditCardTrans();
		}

		/******************* protected properties **************************************/
		protected override string AuthorizeButtonText
		{
			get
			{
				string elem = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_REFUND_BUTTON");
				return elem;
			}
		}
		protected SPSResponse_ViewTransactionDetail TransactionDetailRespone
		{
			get { return m_transactionDetailRespone; }
			set { m_transactionDetailRespone = value; }
		}

		protected virtual bool UseDataOnVT
		{
			// Pre-filling from the service happens only when the original was found and is
			// creditable.
			get { return TransactionDetailRespone.IsFoundAndCreditable; }
		}


		/******************* protected methods **************************************/
		public override void OnAuthButtonClicked()
		{
			// process void or credit or refund.
			// void if the orig trans is found and voidable !!!.   user must put in always positive number
			// credit if the orig trans is found and creditable  user must put in always positive number
			// refund if the orig trans not found and not creditable   user must put in always positive number and balance would decrease because refund operation would always be outside of the batch
			string message = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_PROCESSING_REFUND");
			// The work handler runs the service call and the completed handler reports the result
			// and saves on approval.
			this.SPSProcessingDialog.Initialize(message, 
				new DoWorkEventHandler(SPSWork_PosAmtRefund),
				new RunWorkerCompletedEventHandler(SPSWorkCompleted_PosAmtRefund));
			this.SPSProcessingDialog.StartProcessing(); // ShowDialog ....
		}

		protected override void AssignToCreditCardTransRecord(CreditCardTrans trans)
		{
			base.AssignToCreditCardTransRecord(trans);
			// A positive or zero amount is negated, e.g. 25 becomes -25; an amount that is already
			// negative is left unchanged.
			if (trans.Amount >= 0)
			{
				trans.Amount = trans.Amount * -1;
			}
		}
		
		protected virtual void InitInfoModelForReverse()
		{
			// Cleared so the original transaction's auth code is not carried into the reversal.
			InfoModel.AuthorizationCode  = string.Empty;

			if (UseDataOnVT)  
			{
				InfoModel.CardholderName     = TransactionDetailRespone.Name;
				InfoModel.BillingAddress1    = TransactionDetailRespone.Address;
				InfoModel.BillingAddress2    = string.Empty;
				InfoModel.City               = TransactionDetailRespone.City;
				InfoModel.Province           = TransactionDetailRespone.State;
				InfoModel.PostalCode         = TransactionDetailRespone.PostalCode;
				InfoModel.Country            = TransactionDetailRespone.Country;
				InfoModel.Email              = TransactionDetailRespone.Email;
				InfoModel.CreditCardNumber   = TransactionDetailRespone.CardNumber;
				// ExpDate is split as two-digit month then two-digit year, e.g. "0427" gives "04"
				// and "27".
				InfoModel.ExpirationDateMM   = TransactionDetailRespone.ExpDate.Substring(0,2);
				InfoModel.ExpirationDateYY   = TransactionDetailRespone.ExpDate.Substring(2,2);
				InfoModel.IsLookUpMode    = true;
			}
			else
			{
				// Without service data the user must re-enter expiry and CVV.
				InfoModel.ExpirationDateMM   = string.Empty;
				InfoModel.ExpirationDateYY   = string.Empty;
				InfoModel.VerificationNumber = string.Empty;
			}
		}

		protected void ViewTransactionDetail()
		{
			// For manually authorized models no lookup runs, so the response stays the empty one.
			if (!InfoModel.IsManuallyAuthorized)
			{
				string message = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_PROCESSING_CHECK_STATUS");
				this.SPSProcessingDialog.Initialize(message, 
					new DoWorkEventHandler(SPSWork_ViewTransactionDetail),
					new RunWorkerCompletedEventHandler(SPSWorkCompleted_ViewTransactionDetail));
				this.SPSProcessingDialog.StartProcessing(); // ShowDialog ....
			}
		}

		protected void SPSWork_ViewTransactionDetail(object sender, DoWorkEventArgs e)
		{
			SPSTransactionData data = ConvertToSPSTransactionData();
			// The original is looked up by reference number only.
			SPSResponse_ViewTransactionDetail result = SPSReporting.Instance.ViewTransactionDetail(
				data.MerchantId, data.MerchantKey, data.RefNum);
			e.Result = result;
		}

		protected void SPSWorkCompleted_ViewTransactionDetail(object sender, RunWorkerCompletedEventArgs e)
		{
			// An error, a cancellation or a result of another type keeps the previous response;
			// EndProcessing runs in every case.
			SPSResponse_ViewTransactionDetail detail = (e.Error == null && !e.Cancelled) ? e.Result as SPSResponse_ViewTransactionDetail : null;
			if (detail != null)
			{
				this.TransactionDetailRespone = detail;
			}
			this.SPSProcessingDialog.EndProcessing();
		}

		protected void SPSWork_PosAmtRefund(object sender, DoWorkEventArgs e)
		{
			SPSTransactionData data = ConvertToSPSTransactionData();
			// Void is checked first, so a transaction that is both voidable and creditable is
			// voided.
			if (TransactionDetailRespone.IsFoundAndVoidable)
			{
				SPSVoid trans = new SPSVoid(data);
				SPSResponse result = trans.DoTransaction();
				e.Result = result;
			}
			else if (TransactionDetailRespone.IsFoundAndCreditable)
			{
				SPSCredit trans = new SPSCredit(data);
				SPSResponse result = trans.DoTransaction();
				e.Result = result;
			}
			else
			{
				// Used when the original was not found or is neither voidable nor creditable.
				SPSCreditOrRefund trans = new SPSCreditOrRefund(data);
				SPSResponse result = trans.DoTransaction();
				e.Result = result;
			}
		}
		
		protected void SPSWorkCompleted_PosAmtRefund(object sender, RunWorkerCompletedEventArgs e)
		{
			// A null result shows only the refund-failed text; the override ignores its argument,
			// so passing null is fine.
			SPSResponse result = (e.Error == null && !e.Cancelled) ? e.Result as SPSResponse : null;
			if (result == null)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(
					new SimplyMessage(SimplyMessageId.Empty, GetFailedSimplyMessage(null), 0));
			}
			else if (result.IsApproved)
			{
				// These are set before UpdateSPSCreditCardTrans so that the saved record carries
				// them.
				SPSResponseTime           = result.ResponseTime;
				InfoModel.AuthorizationCode = GetAuthCodeFromResponse(result);
				InfoModel.ReferenceNum    = result.RefNum;
				UpdateSPSCreditCardTrans();

				string msg = GetApprovedMessage(result);
				SimplySystem.Instance.AlertInstance.InfoAlert(
					new SimplyMessage(SimplyMessageId.None, msg, 0));
			}
			else
			{
				string msg = GetFailedMessage(result);
				SimplySystem.Instance.AlertInstance.StopAlert(
					new SimplyMessage(SimplyMessageId.Empty, msg, 0));
			}
			this.SPSProcessingDialog.EndProcessing();
		}

		protected override string GetFailedSimplyMessage(SPSResponse response)
		{
			string elem = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_REFUND_FAILED");
			return elem;
		}

		protected override string GetAuthCodeFromResponse(SPSResponse response)
		{
			// Replaces the service's code with a localized label: one for a void, another for any
			// other request.
			string authCode = (response.SPSRequest == SPSRequest.Void) ?
				SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AUTHCODE_VOID")
				: SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AUTHCODE_CREDIT");
			return authCode;
		}
	}
}
