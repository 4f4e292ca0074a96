/*
 * Handles posting with a negative amount as a refund instead of an authorization followed by a
 * sale. The authorize button is relabelled Refund, and clicking it only shows a warning and stamps
 * the authorization code with a localized credit marker. Pressing Post sends a credit or refund
 * request only while that marker is still in place, sending the absolute amount. The completion
 * handler treats a failed, cancelled or missing result as a refund failure, and on approval stores
 * the marker rather than any code from the response.
 */
using System;
using System.Text;
using System.ComponentModel;
using Simply.Domain.Utility;
using ACS = Sage.DALRONO.RALNONO.AllaZo;
using SimMessage = Simply.Domain.Utility.SimplyMessage;

namespace Simply.Domain.AllaZo
{
    /// <summary>
    /// Summary description for SPSModePostNegAmt.
    /// </summary>
    public class SPSModePostNegAmt : SPSModePost
    {
        public SPSModePostNegAmt(SPSCreditCardInfoModel infoModel, ISPSProcessing processingDialog)
            : base(infoModel, processingDialog)
        {
        }

        /// <summary>
        /// Replaces the base button caption with the localized refund label.
        /// </summary>
        protected override string AuthorizeButtonText
        {
            get
            {
                return SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_REFUND_BUTTON");
            }
        }

        /// <summary>
        /// Sends no request: it warns the user and stamps the credit marker, which
        /// OnPostButtonClicked later requires before it will process the refund.
        /// </summary>
        public override void OnAuthButtonClicked()
        {
            // display a warning when user clicks on Refund button
            string message = SimplyLanguage.Instance.GetString(
                "NET_AllaZo",
                "SPS_CCARD_REFUND_WHEN_POST");

            SimplySystem.Instance.AlertInstance.StopAlert(new SimMessage(
                SimplyMessageId.SpsRefundWarningWhenPost,
                message,
                0));

            InfoModel.AuthorizationCode = SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_AUTHCODE_CREDIT");
            // do not process payment request until user clicks on Post button
        }

        /// <summary>
        /// Any authorization code other than the exact credit marker, including one the user typed,
        /// counts as a manual refund and is blocked with a stop alert.
        /// </summary>
        public override void OnPostButtonClicked()
        {
            // if manually refund
            if (this.InfoModel.AuthorizationCode != SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_AUTHCODE_CREDIT"))
            {
                string message = SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_MANUAL_REFUND");

                SimplySystem.Instance.AlertInstance.StopAlert(new SimMessage(
                    SimplyMessageId.SpsManualPostForbidden,
                    message,
                    3169));
                return;
            }

            string actionMessage = SimplyLanguage.Instance.GetString(
                "NET_AllaZo",
                "SPS_CCARD_PROCESSING_REFUND");

            SPSProcessingDialog.Initialize(actionMessage,
                new DoWorkEventHandler(SPSWork_Refund),
                new RunWorkerCompletedEventHandler(SPSWorkCompleted_Refund));

            SPSProcessingDialog.StartProcessing();
        }

        /// <summary>
        /// Convert SPSCreditCardInfoModel to ACS.SPSTransactionData
        /// </summary>
        /// <returns></returns>
        protected override ACS.SPSTransactionData ConvertToSPSTransactionData()
        {
            // Starts from the base conversion and only replaces the amount. An amount of -20 is
            // sent as "20", formatted with the invariant culture so the decimal separator is
            // always a period; zero or positive amounts keep the base value.
            ACS.SPSTransactionData txData = base.ConvertToSPSTransactionData();

            // The amount value should be passed to SPS as positive number.
            // Eg: if amount is -20 we should pass 20 to SPS
            if (this.InfoModel.Amount.Amount < 0)
            {
                double amount = Math.Abs(this.InfoModel.Amount.Amount);
                txData.Amount = amount.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            return txData;
        }

        protected virtual void SPSWork_Refund(object sender, DoWorkEventArgs e)
        {
            ACS.SPSTransactionData txData = ConvertToSPSTransactionData();

            ACS.SPSCreditOrRefund tx = new ACS.SPSCreditOrRefund(txData);
            ACS.SPSResponse response = tx.DoTransaction();
            e.Result = response;
        }

        /// <summary>
        /// The response is null when the worker raised an error, was cancelled, or returned
        /// something other than an SPSResponse; null is passed safely because this class's
        /// GetFailedSimplyMessage ignores its argument.
        /// </summary>
        protected virtual void SPSWorkCompleted_Refund(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the worker failed or produced no SPSResponse, the refund is reported as failed.
            ACS.SPSResponse response = (e.Error == null && !e.Cancelled) ? e.Result as ACS.SPSResponse : null;
            if (response == null)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimMessage(
                    SimplyMessageId.SpsLastTransFailed,
                    GetFailedSimplyMessage(response),
                    0));
                SPSProcessingDialog.EndProcessing();
                return;
            }

            // On approval the authorization code is set to the credit marker rather than a code
            // from the response, and the transaction record is updated before the success alert is
            // shown.
            if (response.IsApproved)
            {
                // save response time
                SPSResponseTime = response.ResponseTime;

                // save authorization code
                InfoModel.AuthorizationCode = SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_AUTHCODE_CREDIT");

                // save reference number
                InfoModel.ReferenceNum = response.RefNum;

                UpdateSPSCreditCardTrans();

                string message = GetApprovedMessage(response);
                SimplySystem.Instance.AlertInstance.InfoAlert(new SimMessage(
                    SimplyMessageId.Information,
                    message,
                    0));
            }
            else
            {
                string message = GetFailedMessage(response);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimMessage(
                    SimplyMessageId.SpsLastTransFailed,
                     message,
                     0));
            }

            // Reached on both approved and rejected paths; the null path ends processing itself
            // before returning.
            SPSProcessingDialog.EndProcessing();
        }

        /// <summary>
        /// return message showed to user when response from SPS indicates a transaction
        /// is not approved
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        protected override string GetFailedSimplyMessage(ACS.SPSResponse response)
        {
            // Every refund failure shows the same refund-failed text whatever the response holds,
            // including a null response.
            string refundFailed = SimplyLanguage.Instance.GetString(
                "NET_AllaZo",
                "SPS_CCARD_REFUND_FAILED");
            return refundFailed;
        }

        /// <summary>
        /// Always returns the credit marker, so anything that asks for a code from a refund
        /// response gets the same value the completion handler stores.
        /// </summary>
        protected override string GetAuthCodeFromResponse(ACS.SPSResponse response)
        {
            return SimplyLanguage.Instance.GetString(
                "NET_AllaZo",
                "SPS_CCARD_AUTHCODE_CREDIT");
        }

    }
}
