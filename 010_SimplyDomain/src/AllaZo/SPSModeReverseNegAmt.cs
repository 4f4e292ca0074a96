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
	/// <summary>
	/// Reversal entered as a negative amount. It voids the original when SPS reports it voidable,
	/// and otherwise sends a sale for the absolute amount.
	/// </summary>
	public class SPSModeReverseNegAmt : SPSModeReverse
	{
		public SPSModeReverseNegAmt(SPSCreditCardInfoModel infoModel, ISPSProcessing processingDialog, SPSPrimaryKey key)
			:base(infoModel, processingDialog, key)
		{
		}

		/*************** protected methods ***************/
		protected override string AuthorizeButtonText
		{
			get
			{
				string elem = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AUTHORIZE_BUTTON");
				return elem;
			}
		}

		/// <summary>
		/// Fields are prefilled from the SPS detail only when the original can still be voided, not
		/// when it is only creditable.
		/// </summary>
		protected override bool UseDataOnVT
		{
			get
			{
				// try to view original trans detail of the selected row from CCTrans list table.
				// keep the return value (user entered data or the data got from the VT) , 
				// so that we can pass these to the SPSCredit or Void .
				// but if the object returned true for this  then just try a quick look up
				// since we might be filling out the fields with the user entered ones but we 
				// still want to do the ViewTransction to see if the record still exist on SPS side.
				return TransactionDetailRespone.IsFoundAndVoidable;
			}
		}

		protected override SPSTransactionData ConvertToSPSTransactionData()
		{
			SPSTransactionData data = base.ConvertToSPSTransactionData();
			// SPS is sent a positive amount; for example, -25.5 is sent as "25.5".
			if (InfoModel.Amount.Amount < 0)
			{
				double newAmount = Math.Abs(InfoModel.Amount.Amount);
				data.Amount = newAmount.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			return data;
		}

		protected override void AssignToCreditCardTransRecord(CreditCardTrans trans)
		{
			base.AssignToCreditCardTransRecord(trans);
			// Stored as a positive amount, unlike the base reverse mode, which stores reversals as
			// negative.
			if (trans.Amount < 0)
			{
				trans.Amount = Math.Abs(trans.Amount);
			}
		}

		public override void OnAuthButtonClicked()
		{
			// process negative sale or void.
			// void if the orig trans is found and voidable !!!.   always negative number.
			// negative sale if the orig trans not found or not voidable (aka, not exist , or batch already settled ) !!   negative number.
			// but for the ui, user has to put in negative number and balance would increase after void or negative sale (within the same batch)
			string message = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_PROCESSING_CONVERT_AUTH_TO_SALE");
			this.SPSProcessingDialog.Initialize(message, 
				new DoWorkEventHandler(SPSWork_NegAmtSale),
				new RunWorkerCompletedEventHandler(SPSWorkCompleted_NegAmtSale));
			this.SPSProcessingDialog.StartProcessing(); // ShowDialog ....
		}

		protected void SPSWork_NegAmtSale(object sender, DoWorkEventArgs e)
		{
			SPSTransactionData data = ConvertToSPSTransactionData();
			// The branch decision uses the detail fetched when the dialog was initialized.
			if (TransactionDetailRespone.IsFoundAndVoidable)
			{
				SPSVoid trans = new SPSVoid(data);
				SPSResponse result = trans.DoTransaction();
				e.Result = result;
			}
			else
			{
				SPSSale trans = new SPSSale(data);
				SPSResponse result = trans.DoTransaction();
				e.Result = result;
			}
		}
		
		protected void SPSWorkCompleted_NegAmtSale(object sender, RunWorkerCompletedEventArgs e)
		{
			SPSResponse result = (e.Error == null && !e.Cancelled) ? e.Result as SPSResponse : null;
			if (result == null)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(
					new SimplyMessage(SimplyMessageId.Empty, GetFailedSimplyMessage(result), 0));
				this.SPSProcessingDialog.EndProcessing();
				return;
			}
			// The result is cast with "as"; a missing or failed result is handled above.
			if (result.IsApproved)
			{
				SPSResponseTime           = result.ResponseTime;
				InfoModel.AuthorizationCode = this.GetAuthCodeFromResponse(result);
				InfoModel.ReferenceNum    = result.RefNum;
				// The local record is updated only on approval, so a declined attempt leaves it
				// unchanged.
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
			string elem = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_SALE_FAILED");
			return elem;
		}

		protected override string GetAuthCodeFromResponse(SPSResponse response)
		{
			// A void may return an empty auth code; in that case the localized void label is shown
			// instead.
			string authCode = (response.AuthCode.Trim() == string.Empty) ?
				SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AUTHCODE_VOID")
				: response.AuthCode;
			return authCode;
		}
	}
}
