/*
 * Drives a card payment for a posting screen that has a positive amount, starting with an
 * authorization that is later converted into a sale. InitInfoModel first copies date, amount and
 * order number from the posting data into the shared InfoModel and fills empty billing fields.
 * OnFormShown checks that amount and order number still match the backup taken at authorization
 * time. The authorize button and the post button each register a work handler and a completion
 * handler with the processing dialog before starting it. Each work handler sends one request, and
 * each completion handler writes approved results back into InfoModel, shows an alert and always
 * ends processing.
 */
using System;
using System.Text;
using System.ComponentModel;
using Simply.Domain.Utility;
using ACS = Sage.DALRONO.RALNONO.AllaZo;
using SimplyException = Sage.Simply.Domain.Entities.SimplyException;
using SimMessage = Simply.Domain.Utility.SimplyMessage;

namespace Simply.Domain.AllaZo
{
    /// <summary>
    /// Summary description for SPSModePost.
    /// </summary>
    public class SPSModePost : SPSMode
    {
        /// <summary>
        /// All state, including InfoModel and the processing dialog, is passed to and held by the
        /// base mode.
        /// </summary>
        public SPSModePost(SPSCreditCardInfoModel infoModel, ISPSProcessing processingDialog)
            : base(infoModel, processingDialog)
        {
        }

        /// <summary>
        /// Base initialization runs first, then posting values are layered on top. Date, amount and
        /// order number are always overwritten, while the contact and address fields are filled
        /// only when empty, so values already on the model are kept.
        /// </summary>
        public override void InitInfoModel(SPSData data)
        {
            base.InitInfoModel(data);

            // this InfoModel does not contains the following fields
            // so we need get these value from SimplyData and populate InfoModel
            InfoModel.Date = data.Date;
            InfoModel.Amount = data.Amount;

            if (string.IsNullOrEmpty(InfoModel.CardholderName))
                InfoModel.CardholderName = data.Name;

            if (string.IsNullOrEmpty(InfoModel.BillingAddress1))
                InfoModel.BillingAddress1 = data.Address1;

            if (string.IsNullOrEmpty(InfoModel.BillingAddress2))
                InfoModel.BillingAddress2 = data.Address2;

            if (string.IsNullOrEmpty(InfoModel.City))
                InfoModel.City = data.City;

            if (string.IsNullOrEmpty(InfoModel.Province))
                InfoModel.Province = data.Province;

            if (string.IsNullOrEmpty(InfoModel.PostalCode))
                InfoModel.PostalCode = data.PostalCode;

            if (string.IsNullOrEmpty(InfoModel.Country))
            {
                // When neither the model nor the posting data has a country, the localized Canada
                // name is used, so Country is never left empty here.
                if (string.IsNullOrEmpty(data.Country))
                    InfoModel.Country = SimplyLanguage.Instance.GetString("misc", "COUNTRY_CANADA");
                else
                    InfoModel.Country = data.Country;
            }

            if (string.IsNullOrEmpty(InfoModel.Email))
                InfoModel.Email = data.Email;

            // The order number is overwritten unconditionally, which is what lets OnFormShown
            // detect that it differs from the backup.
            InfoModel.OrderNumber = data.OrderNumber;
        }

        public override void OnFormShown()
        {
            // Base handling runs before the check, and the check below only applies when an
            // authorization code already exists.
            base.OnFormShown();

            // Verify authorization code. If the amount or order number got changed
            // after authorization, a prompt will be displayed.
            // user can chose yes or no.
            if (!InfoModel.IsAuthorizationCodeEmpty)
            {
                // Amount is compared exactly and the order number by culture-sensitive,
                // case-sensitive comparison; for example, an authorization for 100 and a current
                // amount of 120 triggers the prompt.
                if (InfoModel.Amount.Amount != InfoModelBackup.Amount.Amount ||
                    string.Compare(InfoModel.OrderNumber, InfoModelBackup.OrderNumber) != 0)
                {
                    string message = SimplyLanguage.Instance.GetString(
                        "NET_AllaZo",
                        "SPS_CCARD_CLEAR_AUTH_CODE");

                    AlertResult r = SimplySystem.Instance.AlertInstance.AskAlert(
                        new SimMessage(SimplyMessageId.Information, message));

                    // Only a Yes answer clears the authorization code, but the reference number is
                    // cleared whichever answer is given.
                    if (r == AlertResult.Yes) // clear authorization code
                        InfoModel.AuthorizationCode = string.Empty;

                    // Clear Reference Number
                    InfoModel.ReferenceNum = string.Empty;
                }


            }
        }

        /// <summary>
        /// Initialize must come before StartProcessing so the dialog knows which work and
        /// completion handlers to run.
        /// </summary>
        public override void OnAuthButtonClicked()
        {
            string actionMessage = SimplyLanguage.Instance.GetString(
                "NET_AllaZo",
                "SPS_CCARD_PROCESSING_AUTHORIZE");

            SPSProcessingDialog.Initialize(actionMessage,
                new DoWorkEventHandler(SPSWork_Auth),
                new RunWorkerCompletedEventHandler(SPSWorkCompleted_Auth));
            SPSProcessingDialog.StartProcessing();
        }

        /// <summary>
        /// Work handler: builds transaction data from InfoModel, sends one authorize request, and
        /// passes the response to the completion handler through e.Result.
        /// </summary>
        protected virtual void SPSWork_Auth(object sender, DoWorkEventArgs e)
        {
            ACS.SPSTransactionData txData = ConvertToSPSTransactionData();

            ACS.SPSAuthorize tx = new ACS.SPSAuthorize(txData);
            ACS.SPSResponse response = tx.DoTransaction();
            e.Result = response;
        }

        protected virtual void SPSWorkCompleted_Auth(Object sender, RunWorkerCompletedEventArgs e)
        {
            // On a worker error the method alerts, ends processing and returns early, so the
            // response cast below is never reached.
            if (e.Error != null)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimMessage(
                    SimplyMessageId.SpsLastTransFailed,
                    SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AUTH_FAILED"),
                    0));
                SPSProcessingDialog.EndProcessing();
                return;
            }

            ACS.SPSResponse response = e.Result as ACS.SPSResponse;

            // An approved authorization stores response time, authorization code and reference
            // number, and these values are what the later conversion to a sale works from.
            if (response.IsApproved)
            {
                // save response time
                SPSResponseTime = response.ResponseTime;

                // save authorization code
                InfoModel.AuthorizationCode = response.AuthCode;

                // save reference number
                InfoModel.ReferenceNum = response.RefNum;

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

            // should call this method on exit.
            SPSProcessingDialog.EndProcessing();
        }

        #region Convert Auth To Sales
        public override void OnPostButtonClicked()
        {
            // Manually authorized payments cannot be converted here; the user gets a stop alert
            // instead and no request is sent.
            if (!InfoModel.IsManuallyAuthorized)
            {
                string actionMessage = SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_PROCESSING_CONVERT_AUTH_TO_SALE");

                SPSProcessingDialog.Initialize(actionMessage,
                    new DoWorkEventHandler(SPSWork_ConvertAuthToSale),
                    new RunWorkerCompletedEventHandler(SPSWorkCompleted_ConvertAuthToSale));

                SPSProcessingDialog.StartProcessing();
            }
            else
            {
                string message = SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_MANUAL_CONVERT");

                SimplySystem.Instance.AlertInstance.StopAlert(new SimMessage(
                    SimplyMessageId.SpsManualPostForbidden,
                    message,
                    3169));
            }
        }

        /// <summary>
        /// Same pattern as the authorize work handler, but it sends a convert-auth-to-sale request
        /// built from the current InfoModel.
        /// </summary>
        protected virtual void SPSWork_ConvertAuthToSale(Object sender, DoWorkEventArgs e)
        {
            ACS.SPSTransactionData txData = ConvertToSPSTransactionData();

            ACS.SPSConvertAuthToSale tx = new ACS.SPSConvertAuthToSale(txData);
            ACS.SPSResponse response = tx.DoTransaction();
            e.Result = response;
        }

        /// <summary>
        /// Unlike authorization, an approved conversion shows no info alert; it stores the response
        /// values and then calls UpdateSPSCreditCardTrans.
        /// </summary>
        protected virtual void SPSWorkCompleted_ConvertAuthToSale(Object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimMessage(
                    SimplyMessageId.SpsLastTransFailed,
                    SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AUTOCONVERT_FAILED"),
                    0));
                SPSProcessingDialog.EndProcessing();
                return;
            }

            ACS.SPSResponse response = e.Result as ACS.SPSResponse;
            // Assigned only in the rejected branch.
            string message;
            if (response.IsApproved)
            {
                // save response time
                SPSResponseTime = response.ResponseTime;

                // save authorization code
                InfoModel.AuthorizationCode = response.AuthCode;

                // save reference number
                InfoModel.ReferenceNum = response.RefNum;

                UpdateSPSCreditCardTrans();
            }
            else
            {
                message = GetFailedMessage(response);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimMessage(
                    SimplyMessageId.SpsLastTransFailed,
                    message,
                    0));
            }

            // should call this method on exit.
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
            // Chooses the failure text by the request type recorded on the response; any other
            // request type gives an empty string.
            string message = string.Empty;

            if (response.SPSRequest == ACS.SPSRequest.AuthOrSale) // /Auth
            {
                message = SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_AUTH_FAILED");
            }
            else if (response.SPSRequest == ACS.SPSRequest.ConvertAuthToSale) // /ConvertAuthToSale
            {
                message = SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_AUTOCONVERT_FAILED");
            }

            return message;
        }
        #endregion
    }
}
